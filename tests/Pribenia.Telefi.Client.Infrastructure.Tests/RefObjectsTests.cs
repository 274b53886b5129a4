/*
 * Tests the reference-object layer with currencies as sample data: a loader serves the items of a
 * source the test can change, a container loads them, and a repository receives that container
 * through a small service locator. The first test checks that initializing fills the container and
 * that refreshing one container reloads it. The second checks that a failing load leaves the
 * container empty and that the refresher raises the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.Tests
{
    /// <summary>
    /// The code is passed twice to the base, with 0 and the active flag; the tests read Code, and
    /// they read the update date back through Value.
    /// </summary>
    public class Devise : RefObjectBase<string, DateTime, Devise>
    {
        public Devise(string code, DateTime dateMiseAJour, bool active) : base(code, dateMiseAJour, code, 0, active) { }
    }

    /// <summary>Chargeur de test : sert les devises de la "source" au moment de l'appel.</summary>
    public class DeviseDataLoader : IRefObjectDataLoader<string, DateTime, Devise>
    {
        /// <summary>
        /// These are public fields so that a test can move the source between two loads.
        /// </summary>
        public DateTime DateMiseAJour = new DateTime(2024, 1, 1);
        public string[] Codes = { "EUR", "USD" };
        public int Appels;

        public IEnumerable<Devise> GetData()
        {
            // Counts the loads; the first test expects exactly two of them.
            Appels++;
            // Each call builds new items from the current fields, and only "XXX" comes out
            // inactive.
            return Codes.Select(c => new Devise(c, DateMiseAJour, c != "XXX")).ToList();
        }
    }

    public class DeviseContainer : RefObjectContainerBase<string, DateTime, Devise>
    {
        public DeviseContainer(RefObjectContainerRefresher refresher, DeviseDataLoader loader) : base(refresher, loader) { }
    }

    public class DevisesRepository : RefObjectRepositoryBase
    {
        public DevisesRepository(IServiceLocator serviceLocator) : base(serviceLocator) { }

        /// <summary>
        /// The marker tells the repository which property to fill; the test checks that it holds
        /// the very instance the locator was given.
        /// </summary>
        [RefObjectContainerMarker]
        public DeviseContainer Devises { get; protected set; }
    }

    internal class LocalisateurDeTest : IServiceLocator
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public LocalisateurDeTest Ajoute(Type type, object instance) { _instances[type] = instance; return this; }

        public TService GetInstance<TService>() { return (TService)GetInstance(typeof(TService)); }
        public TService GetInstance<TService>(string key) { return GetInstance<TService>(); }
        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for any type that was never added,
        /// and the key overloads ignore their key.
        /// </summary>
        public object GetInstance(Type serviceType) { return _instances[serviceType]; }
        public object GetInstance(Type serviceType, string key) { return GetInstance(serviceType); }
        public IEnumerable<TService> GetAllInstances<TService>() { return new[] { GetInstance<TService>() }; }
        public IEnumerable<object> GetAllInstances(Type serviceType) { return new[] { GetInstance(serviceType) }; }
        public void Release(object instance) { }
    }

    public class RefObjectsTests
    {
        [Fact]
        public void LeRepositoryChargeSesConteneursParLeurChargeurEtLesRafraichitQuandLaDateDeMiseAJourBouge()
        {
            var refresher = new RefObjectContainerRefresher();
            var loader = new DeviseDataLoader { Codes = new[] { "EUR", "USD", "XXX" } };
            var conteneur = new DeviseContainer(refresher, loader);
            var repository = new DevisesRepository(new LocalisateurDeTest()
                .Ajoute(typeof(RefObjectContainerRefresher), refresher)
                .Ajoute(typeof(DeviseContainer), conteneur));
            var initialise = false;
            repository.Initialized += (s, e) => initialise = true;

            repository.Initialize();

            Assert.True(initialise && repository.IsInitialized);
            Assert.Same(conteneur, repository.Devises);
            Assert.Equal(new[] { "EUR", "USD", "XXX" }, repository.Devises.GetAll().Select(d => d.Code).OrderBy(c => c));
            Assert.Equal(new[] { "EUR", "USD" }, repository.Devises.GetAllActive().Select(d => d.Code).OrderBy(c => c));
            // The lowercase "eur" must be found, so the test expects code lookup to ignore case.
            Assert.True(repository.Devises.ContainsCode("eur"));
            Assert.Equal(new DateTime(2024, 1, 1), repository.Devises.Get("USD").Value);

            // The source moves on: a new update date, one code gone, one added.
            loader.DateMiseAJour = new DateTime(2024, 6, 1);
            loader.Codes = new[] { "EUR", "CHF" };
            // Appels reaching 2 shows that Initialize loaded once and this refresh loaded once.
            repository.RefreshOneContainer(typeof(DeviseContainer));

            Assert.Equal(2, loader.Appels);
            // The contents are replaced, not merged: USD is gone and CHF is there.
            Assert.Equal(new[] { "CHF", "EUR" }, repository.Devises.GetAll().Select(d => d.Code).OrderBy(c => c));
            Assert.False(repository.Devises.ContainsCode("USD"));
            Assert.Equal(new DateTime(2024, 6, 1), repository.Devises.Get("EUR").Value);
        }

        [Fact]
        public void UnChargeurEnErreurLaisseLeConteneurVideEtLeRafraichissementSignaleLErreur()
        {
            var refresher = new RefObjectContainerRefresher();
            // A duplicated code makes the load fail.
            var loader = new DeviseDataLoader { Codes = new[] { "EUR", "EUR" } };
            var conteneur = new DeviseContainer(refresher, loader);

            // No repository is built here, so the container must be reachable through the
            // refresher it was constructed with. Assert.Throws accepts only exactly Exception, not
            // a derived type.
            var erreur = Assert.Throws<Exception>(() => refresher.RefreshAllContainer());

            Assert.Contains(typeof(Devise).FullName, erreur.Message);
            Assert.Equal(0, conteneur.Count);
        }
    }
}
