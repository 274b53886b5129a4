/*
 * Holds the rate types produced by ITypeTauxDataLoader as a singleton for ITypeTauxContainer,
 * keyed by string code with an Int32 value. The TAEG, TEG and TICA properties fetch entries by the
 * codes "3", "2" and "1", which must stay in step with the codes the loader yields. Each Est* pair
 * tests an object, or the object found from a code, against one of those entries.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(ITypeTauxContainer))]
    public class TypeTauxContainer : RefObjectContainerBase<String, Int32, ITypeTaux>, ITypeTauxContainer
    {
        public TypeTauxContainer(RefObjectContainerRefresher refresher, ITypeTauxDataLoader dataLoader) : base(refresher, dataLoader) { }

        #region Valeurs spécifiques

        /// <summary>
        /// The lookup uses the string code, not the Int32 value; the loader labels "3" TAEG, "2"
        /// TEG and "1" TICA.
        /// </summary>
        public ITypeTaux TAEG { get { return Get("3"); } }
        public ITypeTaux TEG { get { return Get("2"); } }
        public ITypeTaux TICA { get { return Get("1"); } }

        #endregion

        #region Méthodes dérivées métier

        public Boolean EstTAEG(ITypeTaux typeTaux) { return IsEqualsAndNotNull(TAEG, typeTaux); }
        /// <summary>
        /// Resolves the code through Get and defers to the object overload, so EstTAEG("3") gives
        /// the same result as EstTAEG(TAEG).
        /// </summary>
        public Boolean EstTAEG(String typeTauxCode) { return EstTAEG(Get(typeTauxCode)); }
        public Boolean EstTEG(ITypeTaux typeTaux) { return IsEqualsAndNotNull(TEG, typeTaux); }
        public Boolean EstTEG(String typeTauxCode) { return EstTEG(Get(typeTauxCode)); }
        public Boolean EstTICA(ITypeTaux typeTaux) { return IsEqualsAndNotNull(TICA, typeTaux); }
        public Boolean EstTICA(String typeTauxCode) { return EstTICA(Get(typeTauxCode)); }

        #endregion

    }
}
