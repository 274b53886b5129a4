using System;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Common.Logging;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// A workstation of the portfolio module: the user, the global context, the referentiel, the
    /// shell and the business server as doubles, and the module's own portfolio context over them.
    /// The stand-in server (stubs/ServeurTelefi) and the application's container (006) are not
    /// there yet.
    /// </summary>
    public sealed class Poste
    {
        public static readonly DateTime Maintenant = new DateTime(2026, 3, 10, 14, 0, 0);

        public readonly ITypePhase PhaseEnCours = Faux.De<ITypePhase>();
        public readonly ITypePhase PhaseEnEtude = Faux.De<ITypePhase>();
        public readonly Utilisateur Utilisateur;
        public readonly IServiceMetierTelefi Serveur;
        public readonly Faux FauxServeur;
        public readonly IShellViewModel Shell;
        public readonly Faux FauxShell;
        public readonly IReferentielRepository Referentiel;
        public readonly Faux FauxReferentiel;
        public readonly ITelefiGlobalContext Global;
        public readonly IServiceLoggerMetier LoggerMetier;
        public readonly IApplicationDateTime DateTime;
        public readonly PortefeuilleContext Contexte;

        public Poste(Utilisateur utilisateur, bool modeConcession = false, bool modeAgence = true)
        {
            // The screens' base class reads the service locator when it is built.
            Locateur.Prepare();
            Utilisateur = utilisateur;
            Serveur = Faux.De<IServiceMetierTelefi>(out FauxServeur);
            FauxServeur.Quand("GetStoreKey", i => i.GenericArguments[0].Name + "|" + i.Arguments[1])
                       .Quand("MontageDossierGetChargementTarifBO", i => new TarifBOWrapper(new Tarif { IdTarification = ((TarifIdentifiant)i.Arguments[1]).Id }, utilisateur));
            Shell = Faux.De<IShellViewModel>(out FauxShell);
            var typePhases = Faux.De<ITypePhaseContainer>(
                ("EstEnCours", i => ReferenceEquals(i.Arguments[0], PhaseEnCours)),
                ("EstEnEtude", i => ReferenceEquals(i.Arguments[0], PhaseEnEtude)));
            var parametres = Faux.De<IParametreContainer>(("EstFonctionnaliteActive", i => true));
            var roles = Faux.De<IRoleTiersContainer>(("get_Contractant", i => Faux.De<IRoleTiers>(("get_Libelle", _ => "Client"))));
            Referentiel = Faux.De<IReferentielRepository>(out FauxReferentiel);
            FauxReferentiel.Quand("get_TypePhases", i => typePhases).Quand("get_ParametreContainer", i => parametres).Quand("get_RolesTiers", i => roles);
            Global = Faux.De<ITelefiGlobalContext>(
                ("get_AUtilisateurEnCours", i => true),
                ("get_UtilisateurEnCours", i => utilisateur),
                ("get_EstEnModeConcession", i => modeConcession),
                ("get_EstEnModeAgence", i => modeAgence));
            var logger = LogManager.GetLogger("Portefeuille");
            LoggerMetier = Faux.De<IServiceLoggerMetier>(("get_LoggerPortefeuille", i => logger));
            DateTime = Faux.De<IApplicationDateTime>(("get_Now", i => Maintenant), ("get_Today", i => Maintenant.Date));
            Contexte = new PortefeuilleContext(Global, DateTime, Serveur, Referentiel, Faux.De<IMontageDossierContext>(),
                Faux.De<IDecisionService>(), Faux.De<IImpressionService>(), LoggerMetier, Faux.De<IGestionAccordContext>());
        }

        /// <summary>The general rescue of the screens: an exception a screen hands to it fails the test.</summary>
        public ITelefiGeneralRescueProvider Secours => Faux.De<ITelefiGeneralRescueProvider>(("GeneralRescue", i => throw new InvalidOperationException("Secours général", (Exception)i.Arguments[0])));

        public PortefeuilleCustomShutDownViewModel CustomShutDown => new PortefeuilleCustomShutDownViewModel(Shell, Referentiel, Contexte);

        public static Utilisateur NouvelUtilisateur(params string[] droits)
        {
            return new Utilisateur
            {
                Nom = "Martin",
                Prenom = "Claire",
                Mail = "claire.martin@exemple.fr",
                Profil = new Profil { ListDroits = droits.Select(d => new DroitProfil { Droit = new Droit { Code = d }, Actif = true }).ToList() }
            };
        }
    }

    /// <summary>
    /// The service locator that the module's static conversions (ExtensionsTo) read once: the
    /// referentiel knows one event, "REL"; the module's contributor and providers are registered
    /// as their attributes say.
    /// </summary>
    public static class Locateur
    {
        public static readonly IServiceLocator Instance;

        public static void Prepare()
        {
        }

        static Locateur()
        {
            var container = new WindsorContainer();
            Instance = new AdapterWindsorContainerToServiceLocator(container);
            var evenements = Faux.De<IEvenementContainer>(("Get", i => (string)i.Arguments[0] == "REL"
                ? Faux.De<IEvenement>(("get_Libelle", _ => "Relance client"), ("get_UsageLibre", _ => true), ("get_LibelleCorpsMail", _ => "Merci de nous rappeler."))
                : null));
            container.Register(
                Component.For<IServiceLocator>().Instance(Instance),
                Component.For<IReferentielRepository>().Instance(Faux.De<IReferentielRepository>(("get_Evenements", i => evenements))),
                Component.For<IServiceMetierTelefi>().Instance(Faux.De<IServiceMetierTelefi>()),
                Component.For<IApplicationDateTime>().Instance(Faux.De<IApplicationDateTime>()),
                Component.For<IShellViewModel>().Instance(Faux.De<IShellViewModel>()),
                Component.For<MandatViewModel>().LifestyleTransient(),
                Component.For<ViewModelManager>(),
                Component.For<ViewModelAlwaysOpenChecker>().LifestyleTransient(),
                Component.For<IViewModelManagementContributor>().ImplementedBy<GestionPortefeuilleViewModelManagementContributor>(),
                Component.For<GestionPortefeuilleViewModelProviderStatic>().LifestyleTransient(),
                Component.For<GestionCommandeViewModelProviderStatic>().LifestyleTransient());
            ServiceLocator.SetLocatorProvider(() => Instance);
        }
    }
}
