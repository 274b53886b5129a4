/*
 * Exposes the work-contract reference list as one shared instance registered for
 * IContratTravailContainer, filled through the injected data loader and refresher handed to the
 * base container. Each named property fetches its entry by a fixed code from
 * ReferentielCodes.Default. The classification and filtering methods build on those properties and
 * on the base Get and GetAllActive, so their answers follow whatever entries the loader last
 * supplied.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IContratTravailContainer))]
    public class ContratTravailContainer
        : RefObjectContainerBase<string, string, IContratTravail>, IContratTravailContainer
    {
        /// <summary>
        /// Both dependencies go straight to the base container; this class keeps no field of its
        /// own.
        /// </summary>
        public ContratTravailContainer(RefObjectContainerRefresher refresher, IContratTravailDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #region IContratTravailContainer Membres

        /// <summary>
        /// None of the properties below stores its result; each read calls Get with its code.
        /// </summary>
        public IContratTravail AuFoyer
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_AuFoyer);
            }
        }

        public IContratTravail Autre
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Autre);
            }
        }

        public IContratTravail CDD
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_CDD);
            }
        }

        public IContratTravail CDI
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_CDI);
            }
        }

        public IContratTravail Chomeur
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Chomeur);
            }
        }

        public IContratTravail Etudiant
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Etudiant);
            }
        }

        public IContratTravail Invalide
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Invalide);
            }
        }

        public IContratTravail NonSalarie
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_NonSalarie);
            }
        }

        public IContratTravail Rentier
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Rentier);
            }
        }

        public IContratTravail Retraite
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Retraite);
            }
        }

        public IContratTravail Saisonnier
        {
            get
            {
                return this.Get(ReferentielCodes.Default.GestionTiers_ContratTravail_Saisonnier);
            }
        }

        /// <summary>
        /// True when the contract matches CDD, CDI, NonSalarie or Saisonnier as judged by
        /// IsEqualsAndNotNull; the checks stop at the first match.
        /// </summary>
        public bool EstContratTravailAvecEmployeur(IContratTravail contratTravail)
        {
            return this.IsEqualsAndNotNull(this.CDD, contratTravail)
                || this.IsEqualsAndNotNull(this.CDI, contratTravail)
                || this.IsEqualsAndNotNull(this.NonSalarie, contratTravail)
                || this.IsEqualsAndNotNull(this.Saisonnier, contratTravail);
        }

        /// <summary>
        /// Resolves the code with Get, then applies the same four-way test, so a code that resolves
        /// to the Saisonnier entry gives true here.
        /// </summary>
        public bool EstContratTravailAvecEmployeur(string contratTravailCode)
        {
            return this.EstContratTravailAvecEmployeur(this.Get(contratTravailCode));
        }

        /// <summary>
        /// Same test without Saisonnier: a seasonal contract counts as having an employer but not
        /// as requiring one, so the two methods differ only for that entry.
        /// </summary>
        public bool EstContratTravailAvecEmployeurObligatoire(IContratTravail contratTravail)
        {
            return this.IsEqualsAndNotNull(this.CDD, contratTravail)
                || this.IsEqualsAndNotNull(this.CDI, contratTravail)
                || this.IsEqualsAndNotNull(this.NonSalarie, contratTravail);
        }

        public bool EstContratTravailAvecEmployeurObligatoire(string contratTravailCode)
        {
            return this.EstContratTravailAvecEmployeurObligatoire(this.Get(contratTravailCode));
        }

        /// <summary>
        /// Keeps active entries whose sub-type list contains this sub-type's code and sorts them by
        /// Libelle with string.CompareTo, which compares under the current culture.
        /// </summary>
        public IList<IContratTravail> GetAllActive(ISousTypeTiers sousTypeTiers)
        {
            return this.GetAllActive(t => t.EstContratTravailPourSousTypeTiers(sousTypeTiers), (l, r) => l.Libelle.CompareTo(r.Libelle));
        }

        /// <summary>
        /// Same filter by code, but no comparison is passed, so the result is not sorted by Libelle
        /// here and the order is left to the base overload.
        /// </summary>
        public IList<IContratTravail> GetAllActive(string sousTypeTiersCode)
        {
            return this.GetAllActive(t => t.EstContratTravailPourSousTypeTiers(sousTypeTiersCode));
        }
        #endregion
    }
}
