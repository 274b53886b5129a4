/*
 * Exposes the housing-situation reference list as five named entries and matching yes/no tests.
 * Each named property fetches its entry with Get and a one-letter literal code. Each Est* test
 * compares its argument with that entry through IsEqualsAndNotNull, and the string overloads
 * resolve the code with Get first. Entries come from the ISituationImmobiliereDataLoader given to
 * the base along with the refresher.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    /// <summary>
    /// Registered with a singleton lifecycle under ISituationImmobiliereContainer, which is the
    /// type callers resolve.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Component, typeof(ISituationImmobiliereContainer))]
    public class SituationImmobiliereContainer : RefObjectContainerBase<string, string, ISituationImmobiliere>, ISituationImmobiliereContainer
    {
        public ISituationImmobiliere AccessionPropriete
        {
	        get
	        {
                // Unlike the family container, these properties call Get with literal codes
                // instead of GetByStringCode with ReferentielCodes constants, so changing a code
                // means editing the literal here.
                return Get("A");
            }
        }

        public ISituationImmobiliere ChezParents
        {
            get
            {
                return Get("R");
            }
        }

        public ISituationImmobiliere HebergeATitreGratuit
        {
            get
            {
                return Get("H");
            }
        }

        public ISituationImmobiliere Locataire
        {
            get
            {
                return Get("L");
            }
        }

        public ISituationImmobiliere Proprietaire
        {
            get
            {
                return Get("P");
            }
        }

        /// <summary>
        /// Dependencies pass straight to the base, and this class keeps no state of its own.
        /// </summary>
        public SituationImmobiliereContainer(RefObjectContainerRefresher refresher,
                                ISituationImmobiliereDataLoader dataLoader)
                    : base(refresher, dataLoader)
        {
        }

        public bool EstAccessionPropriete(ISituationImmobiliere situationImmobiliere)
        {
            return IsEqualsAndNotNull(AccessionPropriete, situationImmobiliere);
        }

        public bool EstAccessionPropriete(string situationImmobiliereCode)
        {
            // Calls IsEqualsAndNotNull directly on Get(code) instead of going through the object
            // overload, which gives the same comparison, and the other string overloads use this
            // same form.
            return IsEqualsAndNotNull(AccessionPropriete, Get(situationImmobiliereCode));
        }

        public bool EstChezParents(ISituationImmobiliere situationImmobiliere)
        {
            return IsEqualsAndNotNull(ChezParents, situationImmobiliere);
        }

        public bool EstChezParents(string situationImmobiliereCode)
        {
            return IsEqualsAndNotNull(ChezParents, Get(situationImmobiliereCode));
        }

        public bool EstHebergeATitreGratuit(ISituationImmobiliere situationImmobiliere)
        {
            return IsEqualsAndNotNull(HebergeATitreGratuit, situationImmobiliere);
        }

        public bool EstHebergeATitreGratuit(string situationImmobiliereCode)
        {
            return IsEqualsAndNotNull(HebergeATitreGratuit, Get(situationImmobiliereCode));
        }

        public bool EstLocataire(ISituationImmobiliere situationImmobiliere)
        {
            return IsEqualsAndNotNull(Locataire, situationImmobiliere);
        }

        public bool EstLocataire(string situationImmobiliereCode)
        {
            return IsEqualsAndNotNull(Locataire, Get(situationImmobiliereCode));
        }

        public bool EstProprietaire(ISituationImmobiliere situationImmobiliere)
        {
            return IsEqualsAndNotNull(Proprietaire, situationImmobiliere);
        }

        public bool EstProprietaire(string situationImmobiliereCode)
        {
            // Last pair: Get resolves the code, and the result is compared with the Proprietaire
            // entry.
            return IsEqualsAndNotNull(Proprietaire, Get(situationImmobiliereCode));
        }
    }
}
