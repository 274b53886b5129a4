/*
 * Specializes a tiers for private persons. The constructor presets CodeTypeTiers "PART", and the
 * name fields go through BoHelper.Sanitize. Revenus and charges are unserialized lists keyed by a
 * type code. Three single-valued properties per list each read or replace one code, so the wire
 * carries at most one entry per code. Employeur is a first-element view over the employer list
 * that can hold at most one employer after it is set, and every stored Revenus, Charges and
 * Employeur gets its Tiers set to this person.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    [DataContractAttribute(Namespace = "")]
    [KnownTypeAttribute(typeof(TiersPPNS))]
    public class TiersParticulier : TiersBase
    {
        private string _nomJeuneFille;
        private string _nom;
        private string _prenom;
        #region Constructeurs
        /// <summary>
        /// The base constructor has already run, so CodeLangue is set before CodeTypeTiers is
        /// assigned.
        /// </summary>
        public TiersParticulier()
        {
            this.CodeTypeTiers = "PART";
        }
        #endregion


        #region Proprietes


        [DataMember]
        public virtual string CodePaysNaissance { get; set; }

        [DataMember]
        public virtual string CodePostalInseeNaissance { get; set; }

        [DataMember]
        public virtual string CommuneNaissance { get; set; }

        [DataMember]
        public virtual string CodePostalNaissance { get; set; }

        /// <summary>
        /// Each name setter stores BoHelper.Sanitize's result rather than the raw value.
        /// </summary>
        [DataMember]
        public virtual string NomJeuneFille
        {
            get { return _nomJeuneFille; }
            set { _nomJeuneFille = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual string Nom 
        {
            get { return _nom; }
            set { _nom = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual string Prenom 
        {
            get { return _prenom; }
            set { _prenom = BoHelper.Sanitize(value); }
        }

        [DataMember]
        public virtual string Civilite { get; set; }

        [DataMember]
        public virtual string CodeNationalite { get; set; }

        [DataMember]
        public virtual string CodeSituationFamiliale { get; set; }

        [DataMember]
        public virtual int? NbEnfant { get; set; }

        [DataMember]
        public virtual Boolean? DeclarationEtatSanteNonCertifiee { get; set; }

        [DataMember]
        public virtual Boolean? EstConsentementCertifie { get; set; }

        [DataMember]
        public virtual Boolean? QuestionnaireDeSanteRequis { get; set; }

        /// <summary>
        /// ListRevenus is not a DataMember and is reached through MontantRevenus,
        /// MontantRevenusConjoint and MontantRevenusAutre. It is null after deserialization until
        /// one of them runs.
        /// </summary>
        public virtual IList<Revenus> ListRevenus { get; set; }
        /// <summary>
        /// Protected backing list for ListEmployeur and Employeur. It is not serialized; employer
        /// data crosses the wire through Employeur only.
        /// </summary>
        protected virtual IList<Employeur> _listEmployeur { get; set; }

        [DataMember]
        public virtual string CodePaysResidenceFiscale { get; set; }

        /// <summary>
        /// Returns the first Revenus with the code, or null. It creates the list if it is missing,
        /// even on a read.
        /// </summary>
        private Revenus GetRevenus(string codeRevenu)
        {
            if (ListRevenus == null)
            {
                ListRevenus = new List<Revenus>();
            }
            Revenus toReturn = null;

            foreach(Revenus a in ListRevenus)
            {
                if (a.CodeTypeRevenu == codeRevenu)
                {
                    toReturn = a;
                    break;
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Null removes the first entry with the code. Otherwise the given object receives the code
        /// and the back-reference, then replaces the matching entry at its index or is appended.
        /// The caller's instance becomes the stored one. For example, MontantRevenus = r stores r
        /// under "SALA", even if r carried another code before.
        /// </summary>
        private void AddRevenus(Revenus revToAdd, string codeRevenu)
        {
            if (ListRevenus == null)
            {
                ListRevenus = new List<Revenus>();
            }
            Revenus toRemove = null;
            int pos = 0;
            for (int i = 0; i < ListRevenus.Count; i++)
            {
                if (ListRevenus[i].CodeTypeRevenu == codeRevenu)
                {
                    pos = i;
                    toRemove = ListRevenus[i];
                    break;
                }
            }
            if (revToAdd == null)
            {
                if (toRemove != null)
                {
                    ListRevenus.Remove(toRemove);
                }
            }
            else
            {
                revToAdd.CodeTypeRevenu = codeRevenu;
                revToAdd.Tiers = this;
                if (toRemove == null)
                {
                    ListRevenus.Add(revToAdd);
                }
                else
                {
                    ListRevenus[pos] = revToAdd;
                }
            }
        }

        /// <summary>
        /// "SALA", "CONJ" and "AUTR" each select one entry of ListRevenus.
        /// </summary>
        [DataMember]
        public virtual Revenus MontantRevenus
        {
            get
            {
                return GetRevenus("SALA");
            }
            set
            {
                AddRevenus(value,"SALA");
            }
        }
        [DataMember]
        public virtual Revenus MontantRevenusConjoint
        {
            get
            {
                return GetRevenus("CONJ");
            }
            set
            {
                AddRevenus(value, "CONJ");
            }
        }
        [DataMember]
        public virtual Revenus MontantRevenusAutre
        {
            get
            {
                return GetRevenus("AUTR");
            }
            set
            {
                AddRevenus(value, "AUTR");
            }
        }

        /// <summary>
        /// Not a DataMember; charges are read and written through the "LOYE", "CRCO" and "PALI"
        /// properties below.
        /// </summary>
        public virtual IList<Charges> ListCharges { get; set; }

        /// <summary>
        /// Same lookup as GetRevenus, keyed on CodeTypeCharge.
        /// </summary>
        private Charges GetCharges(string codeCharge)
        {
            if (ListCharges == null)
            {
                ListCharges = new List<Charges>();
            }
            Charges toReturn = null;

            foreach (Charges a in ListCharges)
            {
                if (a.CodeTypeCharge == codeCharge)
                {
                    toReturn = a;
                    break;
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Mirrors AddRevenus: null removes the first match, and otherwise the object is stamped
        /// with the code and this tiers, then replaces the match in place or is appended.
        /// </summary>
        private void AddCharges(Charges revToAdd, string codeCharge)
        {
            if (ListCharges == null)
            {
                ListCharges = new List<Charges>();
            }
            Charges toRemove = null;
            int pos = 0;
            for (int i = 0; i < ListCharges.Count; i++)
            {
                if (ListCharges[i].CodeTypeCharge == codeCharge)
                {
                    pos = i;
                    toRemove = ListCharges[i];
                    break;
                }
            }
            if (revToAdd == null)
            {
                if (toRemove != null)
                {
                    ListCharges.Remove(toRemove);
                }
            }
            else
            {
                revToAdd.CodeTypeCharge = codeCharge;
                revToAdd.Tiers = this;
                if (toRemove == null)
                {
                    ListCharges.Add(revToAdd);
                }
                else
                {
                    ListCharges[pos] = revToAdd;
                }
            }
        }

        /// <summary>
        /// A setter overwrites CodeTypeCharge on the object it receives, so one Charges instance
        /// cannot be kept under two codes.
        /// </summary>
        [DataMember]
        public virtual Charges MontantChargesImmobilieres
        {
            get
            {
                return GetCharges("LOYE");
            }
            set
            {
                AddCharges(value,"LOYE");
            }
        }
        [DataMember]
        public virtual Charges MontantChargesAutresCredits
        {
            get
            {
                return GetCharges("CRCO");
            }
            set
            {
                AddCharges(value, "CRCO");
            }
        }
        [DataMember]
        public virtual Charges MontantChargesAutresCharges
        {
            get
            {
                return GetCharges("PALI");
            }
            set
            {
                AddCharges(value, "PALI");
            }
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Assigning a list links every employer in it back to this person. A null list is stored
        /// as is.
        /// </summary>
        public virtual IList<Employeur> ListEmployeur
        {
            get { return _listEmployeur; }
            set
            {
                _listEmployeur = value;
                if (value != null)
                {
                    foreach (Employeur employeur in _listEmployeur)
                    {
                        employeur.Tiers = this;
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns the first employer, or null when there is none. The setter clears the
        /// whole list, then adds the new employer when it is not null, so afterwards the list holds
        /// at most one entry.
        /// </summary>
        [DataMember]
        public virtual Employeur Employeur
        {
            get
            {
                if(_listEmployeur == null)
                {
                    _listEmployeur = new List<Employeur>();
                }
                if (_listEmployeur.Count >= 1)
                {
                    return _listEmployeur[0];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_listEmployeur == null)
                {
                    _listEmployeur = new List<Employeur>();
                }
                if (value == null)
                {
                    _listEmployeur.Clear();
                }
                else
                {
                    value.Tiers = this;
                    _listEmployeur.Clear();
                    _listEmployeur.Add(value);
                }
            }
        }
        #endregion
    }
}
