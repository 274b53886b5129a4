/*
 * Holds the base-modele reference entries as a singleton container registered under
 * IBaseModeleContainer, built on RefObjectContainerBase with the refresher and the
 * IBaseModeleDataLoader passed to its constructor. Four properties fetch fixed entries through the
 * base Get, using the codes STD, FLS, ARGUS and CYSATIX. Each Est test compares a candidate with
 * one of those properties through the base IsEqualsAndNotNull. The string overloads first resolve
 * the code with Get and then call the object overload, so a code and the entry it maps to are
 * judged the same way.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IBaseModeleContainer))]
    public class BaseModeleContainer : RefObjectContainerBase<string, string, IBaseModele>, IBaseModeleContainer
    {
        public BaseModeleContainer(RefObjectContainerRefresher refresher, IBaseModeleDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// The code passed to Get must match a code yielded by BaseModeleDataLoader.GetData, so a
        /// code renamed in one place must be renamed in the other.
        /// </summary>
        public IBaseModele BaseModeleStandard
        {
            get
            {
                return Get("STD");
            }
        }

        public IBaseModele BaseModeleFranceLease
        {
            get
            {
                return Get("FLS");
            }
        }

        public IBaseModele BaseModeleArgus
        {
            get
            {
                return Get("ARGUS");
            }
        }

        public IBaseModele BaseModeleCYSATIX
        {
            get
            {
                return Get("CYSATIX");
            }
        }

        public bool EstStandard(IBaseModele baseModele)
        {
            return IsEqualsAndNotNull(BaseModeleStandard, baseModele);
        }

        /// <summary>
        /// Example: EstStandard("STD") looks up Get("STD") and compares it with BaseModeleStandard,
        /// which reads the same key, so both sides of the comparison come from the same lookup. The
        /// other string overloads below follow this pattern.
        /// </summary>
        public bool EstStandard(string baseModeleCode)
        {
            return EstStandard(Get(baseModeleCode));
        }

        public bool EstCYSATIX(IBaseModele baseModele)
        {
            return IsEqualsAndNotNull(BaseModeleCYSATIX, baseModele);
        }

        public bool EstCYSATIX(string baseModeleCode)
        {
            return EstCYSATIX(Get(baseModeleCode));
        }

        public bool EstFranceLease(IBaseModele baseModele)
        {
            return IsEqualsAndNotNull(BaseModeleFranceLease, baseModele);
        }

        public bool EstFranceLease(string baseModeleCode)
        {
            return EstFranceLease(Get(baseModeleCode));
        }

        public bool EstArgus(IBaseModele baseModele)
        {
            return IsEqualsAndNotNull(BaseModeleArgus, baseModele);
        }

        public bool EstArgus(string baseModeleCode)
        {
            return EstArgus(Get(baseModeleCode));
        }
    }
}
