/*
 * Exposes the family-situation reference list as six named entries and matching yes/no tests. Each
 * named property looks up its entry by string code through GetByStringCode, using a code from
 * ReferentielCodes.Default. Each Est* test compares its argument with one of those entries through
 * IsEqualsAndNotNull. The string overloads first resolve a code with Get and then call the object
 * overload, and AConjoint combines two of these tests. The entries come from the
 * ISituationFamilialeDataLoader that is handed to the base together with the refresher.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    /// <summary>
    /// Registered with a singleton lifecycle under ISituationFamilialeContainer, which is the type
    /// callers resolve to reach these entries and tests.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Component, typeof(ISituationFamilialeContainer))]
    public class SituationFamilialeContainer : RefObjectContainerBase<string, string, ISituationFamiliale>, ISituationFamilialeContainer
    {
        /// <summary>
        /// Both dependencies pass straight to the base class, and this class keeps no state of its
        /// own.
        /// </summary>
        public SituationFamilialeContainer(RefObjectContainerRefresher refresher,
                                ISituationFamilialeDataLoader dataLoader)
        : base(refresher, dataLoader)
        {
        }

        public ISituationFamiliale Celibataire
        {
            get
            {
                // Looks up by string code with a ReferentielCodes constant rather than with a
                // literal, and the other five properties follow the same pattern with their own
                // code.
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Celibataire);
            }
        }

        public ISituationFamiliale Concubin
        {
            get
            {
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Concubin);
            }
        }

        public ISituationFamiliale Divorce
        {
            get
            {
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Divorce);
            }
        }

        public ISituationFamiliale Marie
        {
            get
            {
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Marie);
            }
        }

        public ISituationFamiliale Separe
        {
            get
            {
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Separe);
            }
        }

        public ISituationFamiliale Veuf
        {
            get
            {
                return GetByStringCode(ReferentielCodes.Default.GestionTiers_SituationFamiliale_Veuf);
            }
        }

        /// <summary>
        /// Verifie si la situtation familiale correspond à une situation ou la personne possède un conjoint
        /// </summary>
        public bool AConjoint(ISituationFamiliale situationFamiliale)
        {
            // Only the Marie and Concubin entries count as having a partner, so Celibataire,
            // Divorce, Separe, Veuf and any other entry give false.
            if (EstMarie(situationFamiliale) || EstConcubin(situationFamiliale))
            {
                return true;
            }
            return false;
        }

        public bool EstCelibataire(ISituationFamiliale situationFamiliale)
        {
            // The comparison rule lives in IsEqualsAndNotNull, and each object overload only picks
            // which named entry to compare against.
            return IsEqualsAndNotNull(Celibataire, situationFamiliale);
        }

        public bool EstCelibataire(string situationFamilialeCode)
        {
            // Resolves the code with Get, then reuses the object overload so the comparison is
            // written once, and every other string overload below follows the same path.
            return EstCelibataire(Get(situationFamilialeCode));
        }

        public bool EstConcubin(ISituationFamiliale situationFamiliale)
        {
            return IsEqualsAndNotNull(Concubin, situationFamiliale);
        }

        public bool EstConcubin(string situationFamilialeCode)
        {
            return EstConcubin(Get(situationFamilialeCode));
        }

        public bool EstDivorce(ISituationFamiliale situationFamiliale)
        {
            return IsEqualsAndNotNull(Divorce, situationFamiliale);
        }

        public bool EstDivorce(string situationFamilialeCode)
        {
            return EstDivorce(Get(situationFamilialeCode));
        }

        public bool EstMarie(ISituationFamiliale situationFamiliale)
        {
            return IsEqualsAndNotNull(Marie, situationFamiliale);
        }

        public bool EstMarie(string situationFamilialeCode)
        {
            return EstMarie(Get(situationFamilialeCode));
        }

        public bool EstSepare(ISituationFamiliale situationFamiliale)
        {
            return IsEqualsAndNotNull(Separe, situationFamiliale);
        }

        public bool EstSepare(string situationFamilialeCode)
        {
            return EstSepare(Get(situationFamilialeCode));
        }

        public bool EstVeuf(ISituationFamiliale situationFamiliale)
        {
            return IsEqualsAndNotNull(Veuf, situationFamiliale);
        }

        public bool EstVeuf(string situationFamilialeCode)
        {
            // Last of the string overloads: Get resolves the code, then the entry is compared with
            // Veuf through EstVeuf.
            return EstVeuf(Get(situationFamilialeCode));
        }
    }
}
