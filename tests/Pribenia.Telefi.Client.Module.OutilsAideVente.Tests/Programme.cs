using System;
using System.Collections.Generic;
using System.Globalization;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    /// <summary>
    /// Le conteneur monté comme au démarrage du programme : découverte des composants des assemblys du répertoire, avec en
    /// doublures les services des autres parties (référentiel, dossier en cours, shell, date du jour), enregistrés d'abord.
    /// Sous Mono, les types qui portent une couleur WPF (graphiques des simulateurs) ne se chargent pas : la découverte les
    /// écarte et les outils qui dessinent un graphique ne s'ouvrent pas ici.
    /// </summary>
    internal sealed class Programme : IDisposable
    {
        public static readonly DateTime Aujourdhui = new DateTime(2026, 6, 15);

        private readonly WindsorContainer Conteneur = new WindsorContainer();

        public Programme(IReferentielRepository referentiel = null, IDemande demande = null)
        {
            // Le programme travaille en français (dates saisies jj/mm/aaaa).
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            Shell = Faux.De<IShellViewModel>();
            var provider = Faux.De<IMoteurFinancierContextProvider>(Faux.R("Demande", demande ?? Faux.De<IDemande>()));
            var dateDuJour = Faux.De<IApplicationDateTime>(Faux.R("Now", Aujourdhui.AddHours(10)), Faux.R("Today", Aujourdhui));

            Conteneur.Register(
                Component.For<IServiceLocator>().Instance(new AdapterWindsorContainerToServiceLocator(Conteneur)),
                Component.For<IReferentielRepository>().Instance(referentiel ?? Referentiel()),
                Component.For<IMontageDossierContext>().Instance(Faux.De<IMontageDossierContext>(Faux.R("GetMoteurFinancierContextProvider", provider))),
                Component.For<IShellViewModel>().Instance(Shell),
                Component.For<IApplicationDateTime>().Instance(dateDuJour),
                Component.For<IServiceLoggerMetier>().Instance(Faux.De<IServiceLoggerMetier>()),
                Component.For<ITelefiGeneralRescueProvider>().Instance(Faux.De<ITelefiGeneralRescueProvider>()),
                Component.For<IMontageDossierViewModelCustomShutdown>().Instance(Faux.De<IMontageDossierViewModelCustomShutdown>()));
            Conteneur.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
        }

        /// <summary>
        /// Le shell, en doublure : ses appels (notifications d'erreurs, écran d'attente) sont notés.
        /// </summary>
        public IShellViewModel Shell { get; }

        public ViewModelManager Ecrans => Conteneur.Resolve<ViewModelManager>();

        public T Resoudre<T>() => Conteneur.Resolve<T>();

        public T[] ResoudreTous<T>() => Conteneur.ResolveAll<T>();

        /// <summary>
        /// Référentiel d'un dossier automobile à crédit : TEG de simulation 7 %, durées de 12 à 84 mois.
        /// </summary>
        public static IReferentielRepository Referentiel(params (string, Func<object[], object>)[] parametres)
        {
            var tous = new List<(string, Func<object[], object>)>
            {
                Faux.R("DureeMinimumPrixAchatAutoSimulation", Parametre("12")),
                Faux.R("DureeMaximumPrixAchatAutoSimulation", Parametre("84")),
                Faux.R("TegSimulationAuto", Parametre("7")),
            };
            tous.AddRange(parametres);

            return Faux.De<IReferentielRepository>(
                Faux.R("Marches", Faux.De<IMarcheContainer>(Faux.R("EstAutomobile", true))),
                Faux.R("ProduitFinancierContainer", Faux.De<IProduitFinancierContainer>(Faux.R("EstCredit", true))),
                Faux.R("ParametreContainer", Faux.De<IParametreContainer>(tous.ToArray())));
        }

        public static IParametre Parametre(string valeur) => Faux.De<IParametre>(Faux.R("Value", valeur));

        /// <summary>
        /// OpenScreen('OutilsAideVente', domaine, écran) : le gestionnaire des écrans trouve l'écran par son chemin, le shell
        /// l'initialise et l'active.
        /// </summary>
        public T Ouvrir<T>(string domaine, string ecran) where T : class, IViewModel
        {
            if (!Ecrans.TryGetViewModel(null, "OutilsAideVente", domaine, ecran, out IViewModel vm))
            {
                throw new InvalidOperationException($"Aucun écran pour OutilsAideVente/{domaine}/{ecran}");
            }

            vm.Initialize();
            vm.Activate();
            return (T)vm;
        }

        /// <summary>
        /// Les listes d'erreurs que l'outil a données au shell.
        /// </summary>
        public IEnumerable<ICollection<string>> ErreursAffichees()
        {
            foreach (var arguments in Faux.De(Shell).AppelsDe("GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations"))
            {
                yield return (ICollection<string>)arguments[0];
            }
        }

        public void Dispose() => Conteneur.Dispose();
    }
}
