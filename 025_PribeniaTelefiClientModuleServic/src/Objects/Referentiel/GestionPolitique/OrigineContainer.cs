/*
 * Gives named access to the origin entries that the injected IOrigineDataLoader provides, and is
 * declared to the inversion-of-control attribute as a singleton under IOrigineContainer. Each
 * property looks up a fixed code through the inherited Get every time it is read. Each Est* test
 * has two forms. The object form compares the given origin with the matching property through the
 * base IsEqualsAndNotNull. The string form first resolves the code with Get and then calls the
 * object form.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.UI,
        typeof(IOrigineContainer))]
    public class OrigineContainer : RefObjectContainerBase<string, string, IOrigine>, IOrigineContainer
    {
        #region Public Constructors

        public OrigineContainer(RefObjectContainerRefresher refresher, IOrigineDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Nothing is cached here, so every read asks the base container again and reflects its
        /// current contents.
        /// </summary>
        public IOrigine Autosphere { get { return Get("AUTOSPHERE"); } }

        public IOrigine FranceLease { get { return Get("FL"); } }

        public IOrigine PlanetVO { get { return Get("WPLANET"); } }

        public IOrigine PeldaDex { get { return Get("SG"); } }

        public IOrigine Vivacar { get { return Get("WVIVA"); } }

        public IOrigine Vivafi { get { return Get("WVIVAFI"); } }

        #endregion

        #region Public Methods

        public bool EstAutosphere(IOrigine origine)
        {
            return IsEqualsAndNotNull(Autosphere, origine);
        }

        public bool EstAutosphere(string origineCode)
        {
            // Unlike MarcheContainer, the code is not compared as text, so the result depends on
            // what Get returns for it.
            return EstAutosphere(Get(origineCode));
        }

        public bool EstFranceLease(IOrigine origine)
        {
            return IsEqualsAndNotNull(FranceLease, origine);
        }

        public bool EstFranceLease(string origineCode)
        {
            return EstFranceLease(Get(origineCode));
        }

        public bool EstPlanetVO(IOrigine origine)
        {
            return IsEqualsAndNotNull(PlanetVO, origine);
        }

        public bool EstPlanetVO(string origineCode)
        {
            return EstPlanetVO(Get(origineCode));
        }

        public bool EstPeldaDex(IOrigine origine)
        {
            return IsEqualsAndNotNull(PeldaDex, origine);
        }

        public bool EstPeldaDex(string origineCode)
        {
            return EstPeldaDex(Get(origineCode));
        }

        public bool EstVivacar(IOrigine origine)
        {
            return IsEqualsAndNotNull(Vivacar, origine);
        }

        public bool EstVivacar(string origineCode)
        {
            return EstVivacar(Get(origineCode));
        }

        public bool EstVivafi(IOrigine origine)
        {
            return IsEqualsAndNotNull(Vivafi, origine);
        }

        public bool EstVivafi(string origineCode)
        {
            return EstVivafi(Get(origineCode));
        }

        public IList<IOrigine> GetAllActiveSelectionnable()
        {
            // Keeps only the active entries flagged EstSelectionnable, in the order GetAllActive
            // returns them. ToList copies them into a new list, so callers get a snapshot.
            return GetAllActive().Where(o => o.EstSelectionnable).ToList();
        }
        #endregion
    }
}
