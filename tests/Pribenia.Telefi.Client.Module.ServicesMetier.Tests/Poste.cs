using System;
using System.IO;
using System.Threading;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using ServeurTelefi;
using Xunit;

// The tests host the stand-in server on one port and share the static service locator: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Tests
{
    /// <summary>
    /// A workstation: the container built as the program builds it (007's component discovery over the part
    /// assemblies beside the tests, the collection resolver, the service locator), with its local store
    /// (LocalPersister) in a file of the test's own instead of the user's profile folder.
    /// </summary>
    public sealed class Poste : IDisposable
    {
        /// <summary>This project's port for the stand-in server (App.config's endpoints name it).</summary>
        public const int Port = 8741;

        private readonly WindsorContainer Conteneur = new WindsorContainer();

        public Poste(string fichierStockageLocal)
        {
            Pribenia.Telefi.Client.Tests.ReglagesApplication.Applique(typeof(LocalPersister).Assembly);
            // Registered before discovery, so it is the IsolatedStorageDb that LocalPersister receives.
            Conteneur.Register(Component.For<IsolatedStorageDb>()
                                        .Instance(new IsolatedStorageDb(true, fichierStockageLocal))
                                        .Named("tests.stockage-local"));
            Conteneur.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
            Conteneur.Kernel.Resolver.AddSubResolver(new CollectionResolver(Conteneur.Kernel, true));
            var locateur = new AdapterWindsorContainerToServiceLocator(Conteneur);
            Conteneur.Register(Component.For<IServiceLocator>().Instance(locateur));
            ServiceLocator.SetLocatorProvider(() => locateur);
        }

        public T Get<T>()
        {
            return Conteneur.Resolve<T>();
        }

        /// <summary>What the program runs at start: the start-up task, then the background initialisation.</summary>
        public void Demarre()
        {
            var termine = new ManualResetEventSlim();
            var tache = Get<ServicesMetierStartupTask>();
            tache.Completed += (s, e) => termine.Set();
            tache.Run();
            Get<BackgroundComponentsInitializer>().Run();
            Assert.True(termine.Wait(TimeSpan.FromSeconds(120)), "Initialisation en arrière-plan non terminée");
        }

        public void Dispose()
        {
            Conteneur.Dispose();
        }

        public static HoteServeurTelefi DemarreServeur()
        {
            var hote = new HoteServeurTelefi(Port, null);
            hote.Start();
            return hote;
        }

        public static string NouveauFichierLocal()
        {
            var dossier = Path.Combine(Path.GetTempPath(), "telefi-servicesmetier-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            return Path.Combine(dossier, "local.db");
        }

        public static void SupprimeFichierLocal(string fichier)
        {
            Directory.Delete(Path.GetDirectoryName(fichier), true);
        }
    }
}
