using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.ServicesMetier;
using ServeurTelefi;
using Xunit;

// Each test hosts the stand-in server on this project's port and sets the static service locator: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pribenia.Telefi.Client.Module.Decision.Tests
{
    /// <summary>
    /// A workstation of the decision module: the stand-in server hosted on 127.0.0.1 (port 8742, App.config's
    /// endpoints), and the container built as the program builds it (component discovery over the part assemblies,
    /// the real business services over WCF, the start-up reference data loading), with its local store in a
    /// temporary file. The shell and the other modules' contexts (parts not joined here) are doubles, registered first.
    /// </summary>
    internal sealed class Poste : IDisposable
    {
        public const int Port = 8742;

        /// <summary>The credit file that the stand-in's data file holds as saved, transferred to the agency.</summary>
        public const long IdDossier = 90001;

        private readonly WindsorContainer Conteneur = new WindsorContainer();
        private readonly bool ServeurPropre;
        private readonly string DossierLocal = Path.Combine(Path.GetTempPath(), "telefi-decision-" + Guid.NewGuid().ToString("N"));

        public readonly Utilisateur Utilisateur = new Utilisateur { Login = "jdupont", MotDePasse = "Secret123", IsExterne = true, Nom = "Dupont", Prenom = "Jean" };

        /// <summary>A workstation on its own server, or on the server of another workstation (the same files).</summary>
        public Poste(HoteServeurTelefi serveur = null)
        {
            ServeurPropre = serveur == null;
            Serveur = serveur ?? new HoteServeurTelefi(Port, null);
            if (ServeurPropre)
            {
                Serveur.Start();
            }
            Directory.CreateDirectory(DossierLocal);
            Pribenia.Telefi.Client.Tests.ReglagesApplication.Applique(typeof(LocalPersister).Assembly);
            Shell = Faux.De<IShellViewModel>();
            Conteneur.Register(
                Component.For<IsolatedStorageDb>().Instance(new IsolatedStorageDb(true, Path.Combine(DossierLocal, "local.db"))).Named("tests.stockage-local"),
                Component.For<IShellViewModel>().Instance(Shell),
                Component.For<ITelefiGeneralRescueProvider>().Instance(Faux.De<ITelefiGeneralRescueProvider>()),
                Component.For<IGestionAccordContext>().Instance(Faux.De<IGestionAccordContext>()),
                Component.For<IGestionDocContext>().Instance(Faux.De<IGestionDocContext>()),
                Component.For<IPortefeuilleContext>().Instance(Faux.De<IPortefeuilleContext>()),
                Component.For<IMontageDossierContext>().Instance(Faux.De<IMontageDossierContext>()));
            Conteneur.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
            Conteneur.Kernel.Resolver.AddSubResolver(new CollectionResolver(Conteneur.Kernel, true));
            var locateur = new AdapterWindsorContainerToServiceLocator(Conteneur);
            Conteneur.Register(Component.For<IServiceLocator>().Instance(locateur));
            ServiceLocator.SetLocatorProvider(() => locateur);

            // The program's start: connected, the start-up task and the background loading of the reference data.
            var contexte = Conteneur.Resolve<ITelefiGlobalContext>();
            contexte.PasseEnModeConnecte();
            var termine = new ManualResetEventSlim();
            var tache = Conteneur.Resolve<ServicesMetierStartupTask>();
            tache.Completed += (s, e) => termine.Set();
            tache.Run();
            Conteneur.Resolve<BackgroundComponentsInitializer>().Run();
            Assert.True(termine.Wait(TimeSpan.FromSeconds(120)), "Initialisation en arrière-plan non terminée");
            contexte.DefinitUtilisateurConnecte(Utilisateur);
        }

        public HoteServeurTelefi Serveur { get; }

        public IShellViewModel Shell { get; }

        public IReferentielRepository Referentiel => Conteneur.Resolve<IReferentielRepository>();

        public DecisionService Decision => Conteneur.Resolve<DecisionService>();

        /// <summary>Opens the file in decision, as the portfolio does before opening a screen of the module.</summary>
        public void OuvreDossier(long idDossier = IdDossier)
        {
            Decision.DemarreDecision(new Bo.Tarification.Tarif { IdTarification = idDossier }.GetTarifIdentifiant(Utilisateur));
        }

        /// <summary>The screen as the shell opens it: resolved, initialised, activated.</summary>
        public T Ecran<T>() where T : class, IViewModel
        {
            var vm = Conteneur.Resolve<T>();
            vm.Initialize();
            vm.Activate();
            return vm;
        }

        public IEnumerable<string[]> ErreursAffichees()
        {
            return Faux.De(Shell).AppelsDe("GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations").Select(a => ((IEnumerable<string>)a[0])?.ToArray());
        }

        public void Dispose()
        {
            Conteneur.Dispose();
            if (ServeurPropre)
            {
                Serveur.Dispose();
            }
            Directory.Delete(DossierLocal, true);
        }
    }
}
