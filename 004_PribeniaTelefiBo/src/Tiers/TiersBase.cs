/*
 * Holds the shared data of a tiers: identity codes, an age bracket, audit fields and contact
 * details, as a data contract. The email, the three phone numbers, the main address and the bank
 * details are single-valued properties over private or unserialized lists. Each getter finds one
 * entry by order number and, for phones, by type. Each setter adds, updates or removes that entry
 * and points its Tiers back to this object. Age checks compare the age computed from DateNaissance
 * with TrancheAge. The naming and beneficial-owner helpers switch on the runtime subtype, and the
 * owner helpers read TiersEntreprise members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// IsReference keeps object identity in the serialized graph, so the Tiers back-references set
    /// below can be written without endless nesting. The KnownType entries let a TiersParticulier
    /// or TiersEntreprise be sent where a TiersBase is declared.
    /// </summary>
    [DataContractAttribute(IsReference = true, Namespace = "")]
    [KnownTypeAttribute(typeof(TiersParticulier))]
    [KnownTypeAttribute(typeof(TiersEntreprise))]
    public class TiersBase
    {
        /// <summary>
        /// DateTime.MinValue, the default of an unset DateTime, stands for "not yet stamped" here;
        /// the DateCreation getter relies on that.
        /// </summary>
        private DateTime _dateCreation;
        /// <summary>
        /// AgeByDateNaissance reads this field directly. Writing the field, rather than
        /// DateNaissance, does not set SaisieTrancheBloquee.
        /// </summary>
        public DateTime? _dateNaissance;

        /// <summary>
        /// DataContractSerializer does not run constructors, so the "FR" default applies only to
        /// instances created with new. A deserialized instance keeps whatever the payload held.
        /// </summary>
        public TiersBase()
        {
            this.CodeLangue = "FR";
        }
        [DataMember]
        public virtual int CodeTiers { get; set; }

        [DataMember]
        public virtual string CodeTiersEkip { get; set; }
        [DataMember]
        public virtual string CodeLangue { get; set; }
        [DataMember]
        public virtual int? IdTiersAnt { get; set; }
        [DataMember]
        public virtual string CodeTypeTiers { get; set; }
        [DataMember]
        public virtual string CodeSousTypeTiers { get; set; }
        [DataMember]
        public virtual TrancheAge TrancheAge { get; set; }
        /// <summary>
        /// Set to true by the DateNaissance setter whenever a real date is given.
        /// </summary>
        [DataMember]
        public virtual Boolean? SaisieTrancheBloquee { get; set; }
        [DataMember]
        public virtual Boolean TiersBloque { get; set; }
        [DataMember]
        public virtual DateTime DateCreation
        {
            get
            {
                // Lazily stamps the first read with the local DateTime.Now, and later reads return
                // that same value. Assigning MinValue again makes the next read stamp a new time.
                if (_dateCreation == DateTime.MinValue)
                {
                    _dateCreation = DateTime.Now;
                }
                return _dateCreation;
            }
            set { _dateCreation = value; }
        }
        [DataMember]
        public virtual DateTime? DateModification { get; set; }
        [DataMember]
        public virtual string LoginCreation { get; set; }
        [DataMember]
        public virtual string LoginModification { get; set; }
        [DataMember]
        public virtual string LibelleTypeContractant { get; set; }

        #region adresse mail

        /// <summary>
        /// Neither list is a DataMember, so phones and emails travel only through the flattened
        /// string properties below. After deserialization the lists start null, which is why every
        /// accessor creates them on demand.
        /// </summary>
        public virtual IList<NumeroTelephone> ListNumTelephone { get; set; }
        public virtual IList<AdresseEmail> ListAdresseEmail { get; set; }

        /// <summary>
        /// Finds the first email with the given order number. A null or empty address removes that
        /// entry. Any other address updates the entry in place, or appends a new one, and forces
        /// CodeUsage "P" and the back-reference. If duplicates share an order number, only the
        /// first is touched.
        /// </summary>
        private void SetAdresseEmail(string adresse, int numeroOrdre)
        {
            if (this.ListAdresseEmail == null)
            {
                this.ListAdresseEmail = new List<AdresseEmail>();
            }
            AdresseEmail item = null;
            foreach (AdresseEmail a in this.ListAdresseEmail)
            {
                if (a.NumeroOrdre == numeroOrdre)
                {
                    item = a;
                    break;
                }
            }
            if (String.IsNullOrEmpty(adresse))
            {
                if (item != null)
                {
                    ListAdresseEmail.Remove(item);
                }
            }
            else
            {
                if (item == null)
                {
                    item = new AdresseEmail();
                    ListAdresseEmail.Add(item);
                }

                item.NumeroOrdre = numeroOrdre;
                item.CodeUsage = "P";
                item.Adresse = adresse;
                item.Tiers = this;
            }
        }

        /// <summary>
        /// Creates an empty list as a side effect even on a read, so afterwards ListAdresseEmail is
        /// never null.
        /// </summary>
        private AdresseEmail GetAdresseEmail(int numeroOrdre)
        {
            if (this.ListAdresseEmail == null)
            {
                this.ListAdresseEmail = new List<AdresseEmail>();
            }
            AdresseEmail item = null;
            foreach (AdresseEmail a in this.ListAdresseEmail)
            {
                if (a.NumeroOrdre == numeroOrdre)
                {
                    item = a;
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// Exposes only the entry with order number 1. Entries with other order numbers stay in the
        /// list untouched and are not serialized through this property.
        /// </summary>
        [DataMember]
        public virtual string AdresseEmail
        {
            get
            {
                AdresseEmail adresseEmail = GetAdresseEmail(1);
                if (adresseEmail != null)
                {
                    return adresseEmail.Adresse;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SetAdresseEmail(value, 1);
            }
        }

        #endregion

        #region Telephone

        /// <summary>
        /// Entries are keyed by the pair (TypeTel, NumeroOrdre), so "FIXE"/1 and "MOBI"/1 live side
        /// by side in one list.
        /// </summary>
        private NumeroTelephone GetNumeroTelephone(int numeroOrdre, string type)
        {
            if (ListNumTelephone == null)
            {
                ListNumTelephone = new List<NumeroTelephone>();
            }
            NumeroTelephone toReturn = null;
            foreach (NumeroTelephone a in ListNumTelephone)
            {
                if (a.TypeTel == type &&
                    a.NumeroOrdre == numeroOrdre)
                {
                    toReturn = a;
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Follows the email pattern with the type added to the key. For example, NumTelephoneFixe
        /// = "" removes the "FIXE"/1 entry and leaves the "MOBI" and "FAX" entries as they are. A
        /// non-empty value updates the existing object rather than replacing it.
        /// </summary>
        private void SetNumeroTelephone(string numToAdd, string type, int numeroOrdre)
        {
            if (this.ListNumTelephone == null)
            {
                this.ListNumTelephone = new List<NumeroTelephone>();
            }
            NumeroTelephone toUpdate = null;
            foreach (NumeroTelephone a in ListNumTelephone)
            {
                if (a.TypeTel == type && a.NumeroOrdre == numeroOrdre)
                {
                    toUpdate = a;
                    break;
                }
            }

            if (String.IsNullOrEmpty(numToAdd))
            {
                if (toUpdate != null)
                {
                    ListNumTelephone.Remove(toUpdate);
                }
            }
            else
            {
                if (toUpdate == null)
                {
                    toUpdate = new NumeroTelephone();
                    ListNumTelephone.Add(toUpdate);
                }

                toUpdate.NumeroOrdre = numeroOrdre;
                toUpdate.CodeUsage = "P";
                toUpdate.TypeTel = type;
                toUpdate.Numero = numToAdd;
                toUpdate.Tiers = this;
            }
        }
        [DataMember]
        public virtual string NumTelephoneFixe
        {
            get
            {
                NumeroTelephone tel = GetNumeroTelephone(1, "FIXE");
                if (tel != null)
                {
                    return tel.Numero;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SetNumeroTelephone(value, "FIXE", 1);
            }
        }
        [DataMember]
        public virtual string NumTelephonePortable
        {
            get
            {
                NumeroTelephone tel = GetNumeroTelephone(1, "MOBI");
                if (tel != null)
                {
                    return tel.Numero;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SetNumeroTelephone(value, "MOBI", 1);
            }
        }
        [DataMember]
        public virtual string NumTelephoneFax
        {
            get
            {
                NumeroTelephone tel = GetNumeroTelephone(1, "FAX");
                if (tel != null)
                {
                    return tel.Numero;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SetNumeroTelephone(value, "FAX", 1);
            }
        }
        #endregion
        #region Adresse
        /// <summary>
        /// Unlike the email and phone setters, this replaces the stored object with the caller's
        /// instance at the same index, keeping list order. The caller's object is modified, since
        /// it gets NumeroOrdre and Tiers. When nothing matches, pos stays 0 but is not used,
        /// because toRemove is then null and the address is appended.
        /// </summary>
        private void AddAdresse(AdresseTiers adresseToAdd, int numeroOrdre)
        {
            if (ListAdresseTiers == null)
            {
                ListAdresseTiers = new List<AdresseTiers>();
            }
            int pos = 0;
            AdresseTiers toRemove = null;
            for (int i = 0; i < ListAdresseTiers.Count; i++)
            {
                if (ListAdresseTiers[i].NumeroOrdre == numeroOrdre)
                {
                    toRemove = ListAdresseTiers[i];
                    pos = i;
                    break;
                }
            }
            if (adresseToAdd == null)
            {
                if (toRemove != null)
                {
                    ListAdresseTiers.Remove(toRemove);
                }
            }
            else
            {
                adresseToAdd.NumeroOrdre = numeroOrdre;
                adresseToAdd.Tiers = this;
                //si l'adresse existe déjà on la remplace par la nouvelle
                if (toRemove == null)
                {
                    ListAdresseTiers.Add(adresseToAdd);
                }
                else
                {
                    ListAdresseTiers[pos] = adresseToAdd;
                }
            }
        }

        /// <summary>
        /// Returns the first address with the order number, or null. Like the other getters, it
        /// creates the list if it is missing.
        /// </summary>
        private AdresseTiers GetAdresse(int numeroOrdre)
        {
            if (ListAdresseTiers == null)
            {
                ListAdresseTiers = new List<AdresseTiers>();
            }
            AdresseTiers toReturn = null;
            foreach (AdresseTiers a in ListAdresseTiers)
            {
                if (a.NumeroOrdre == numeroOrdre)
                {
                    toReturn = a;
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// The setter flags the incoming address as Principale before storing it in slot 1. The
        /// previous slot-1 object is dropped from the list and not unflagged.
        /// </summary>
        [DataMember]
        public virtual AdresseTiers AdresseTiers
        {
            get
            {
                return GetAdresse(1);
            }
            set
            {
                if (value != null)
                {
                    value.Principale = true;
                }
                AddAdresse(value, 1);
            }
        }
        /// <summary>
        /// Protected and not a DataMember, so addresses cross the wire only through AdresseTiers.
        /// </summary>
        protected virtual IList<AdresseTiers> ListAdresseTiers { get; set; }

        #endregion
        #region RIB

        /// <summary>
        /// The getter returns the first entry of ListCoordonnesBancaires. A non-null value replaces
        /// index 0 and keeps any later entries. A null value clears the whole list, not just the
        /// first entry.
        /// </summary>
        [DataMember]
        public virtual CoordonneesBancaires RIB
        {
            get
            {
                if (ListCoordonnesBancaires == null)
                {
                    ListCoordonnesBancaires = new List<CoordonneesBancaires>();
                }
                if (ListCoordonnesBancaires.Count > 0)
                {
                    return ListCoordonnesBancaires[0];
                }
                else
                {
                    return null;
                }

            }
            set
            {
                if (ListCoordonnesBancaires == null)
                {
                    ListCoordonnesBancaires = new List<CoordonneesBancaires>();
                }
                if (value != null)
                {
                    value.Tiers = this;
                    if (ListCoordonnesBancaires.Count > 0)
                    {
                        ListCoordonnesBancaires[0] = value;
                    }
                    else
                    {
                        ListCoordonnesBancaires.Add(value);
                    }
                }

                else
                {
                    ListCoordonnesBancaires.Clear();
                }
            }
        }

        public virtual IList<CoordonneesBancaires> ListCoordonnesBancaires { get; set; }

        #endregion
        /// <summary>
        /// Returns true when no birth date is known, because null and MinValue both count as
        /// absent. Otherwise the computed age must lie within TrancheAge's bounds, inclusive. With
        /// bounds 18 to 25, an age of 25 passes and 26 fails.
        /// </summary>
        public virtual bool DateValide()
        {

            if (DateNaissance == null || DateNaissance == DateTime.MinValue)
                return true;
            var age = AgeByDateNaissance();
            if (age >= this.TrancheAge.BorneMini && age <= this.TrancheAge.BorneMaxi)
                return true;

            return false;
        }
        [DataMember]
        public virtual DateTime? DateNaissance
        {
            get
            {
                return _dateNaissance;
            }
            // Only a real date raises SaisieTrancheBloquee. Setting null or MinValue stores the
            // value but leaves the flag as it was.
            set
            {
                if (value.HasValue
                    && value != DateTime.MinValue)
                {
                    this.SaisieTrancheBloquee = true;
                }
                this._dateNaissance = value;
            }
        }

        /// <summary>
        /// Has no DataMember attribute, so it is not serialized.
        /// </summary>
        public string CodeSousTypePersonne { get; set; }

        /// <summary>
        /// Counts completed years: the year difference, minus one if this year's birthday is still
        /// ahead. Take a year difference of 30, a birth month equal to today's month, a birth day
        /// of 20 and today's day of 10: the result is 29. Someone born on the 29th of February
        /// counts a year less until the 1st of March in non-leap years. It needs _dateNaissance to
        /// have a value, which every caller checks first.
        /// </summary>
        private int AgeByDateNaissance()
        {
            int age = DateTime.Today.Year - _dateNaissance.Value.Year;

            if (_dateNaissance.Value.Month > DateTime.Today.Month)
            {
                age--;
            }

            if (DateTime.Today.Month == _dateNaissance.Value.Month)
            {
                if (_dateNaissance.Value.Day > DateTime.Today.Day)
                {
                    age--;
                }
            }
            return age;
        }

        /// <summary>
        /// Without a birth date this falls back to the bracket's lower bound. With one it returns
        /// the exact age, so AgeMini and AgeMaxi are then equal.
        /// </summary>
        public virtual int AgeMini
        {
            get
            {
                if (DateNaissance == null || DateNaissance == DateTime.MinValue)
                    return this.TrancheAge.BorneMini;

                return AgeByDateNaissance();
            }
        }

        public virtual int AgeMaxi
        {
            get
            {
                if (DateNaissance == null || DateNaissance == DateTime.MinValue)
                    return this.TrancheAge.BorneMaxi;

                return AgeByDateNaissance();
            }
        }

        /// <summary>
        /// Looks at every "FIXE" entry whatever its order number, unlike NumTelephoneFixe, which
        /// only sees order 1. It does not create the list when it is null.
        /// </summary>
        public bool IsTelefoneFixeFourni()
        {
            if (this.ListNumTelephone == null)
            {
                return false;
            }
            else
            {
                foreach (NumeroTelephone nt in this.ListNumTelephone)
                {
                    if (nt.TypeTel == "FIXE" && !string.IsNullOrEmpty(nt.Numero))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsTelefoneMobileFourni()
        {
            if (this.ListNumTelephone == null)
            {
                return false;
            }
            else
            {
                foreach (NumeroTelephone nt in this.ListNumTelephone)
                {
                    if (nt.TypeTel == "MOBI" && !string.IsNullOrEmpty(nt.Numero))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The type checks run in order and the first match wins. Any other subtype gets an empty
        /// string.
        /// </summary>
        public string GetNomTiers()
        {
            if (this is TiersParticulier)
                return (this as TiersParticulier).Nom;

            if (this is TiersEntreprise)
                return (this as TiersEntreprise).RaisonSociale;

            if (this is TiersPPNS)
                return (this as TiersPPNS).Nom;
            return string.Empty;
        }

        public string GetPrenomTiers()
        {
            if (this is TiersParticulier)
                return (this as TiersParticulier).Prenom;

            if (this is TiersEntreprise)
                return string.Empty;

            if (this is TiersPPNS)
                return (this as TiersPPNS).Prenom;

            return string.Empty;
        }

        /// <summary>
        /// Particuliers get "Nom Prenom", or "Prenom Nom" when inverseNomPrenom is set, optionally
        /// prefixed by the civilité. Entreprises get RaisonSociale, or the Dirigeant's name built
        /// the same way when inclusDirigeant is set. For example, Nom "Martin", Prenom "Paul",
        /// Civilite "M" and the map {"M": "Monsieur"} with inclusCivilite give "Monsieur Martin
        /// Paul".
        /// </summary>
        public virtual string GetDenominationTiers(bool inclusCivilite = false, Dictionary<string, string> civiliteMatriceRemplacement = null,
            bool inclusPrenom = true, bool inverseNomPrenom = false,
            bool inclusDirigeant = false)
        {
            if (this is TiersParticulier)
            {
                TiersParticulier particulier = this as TiersParticulier;

                string denomination = string.Empty;

                if(inverseNomPrenom)
                {
                    if(inclusPrenom)
                    {
                        // String concatenation turns a null part into an empty string, so a
                        // missing Prenom yields " Nom" with a leading space.
                        denomination = particulier.Prenom + " " + particulier.Nom;
                    }
                    else
                    {
                        denomination = particulier.Nom ?? string.Empty;
                    }
                }
                else
                {
                    denomination = particulier.Nom ?? string.Empty;
                    if (inclusPrenom)
                    {
                        denomination += " " + particulier.Prenom;
                    }
                }

                if (inclusCivilite)
                {
                    string civilite = particulier.Civilite ?? string.Empty ;                    

                    // TryGetValue writes null into civilite on a miss, so the next line restores
                    // the raw value. Codes absent from the map are kept unchanged, and with no map
                    // at all the raw value is used.
                    if (civiliteMatriceRemplacement != null && !civiliteMatriceRemplacement.TryGetValue(civilite, out civilite))
                    {
                        civilite = particulier.Civilite ?? string.Empty;
                    }
                    denomination = civilite + " " + denomination;
                }

                return denomination;
            }

            if (this is TiersEntreprise)
            {
                TiersEntreprise entreprise = this as TiersEntreprise;

                // The civilité flag is ignored on this branch; only the Dirigeant's name parts are
                // combined.
                if (inclusDirigeant)
                {
                    string denomination = string.Empty;

                    if (inverseNomPrenom)
                    {
                        if (inclusPrenom)
                        {
                            denomination = entreprise.Dirigeant.Prenom + " " + entreprise.Dirigeant.Nom;
                        }
                        else
                        {
                            denomination = entreprise.Dirigeant.Nom ?? string.Empty;
                        }
                    }
                    else
                    {
                        denomination = entreprise.Dirigeant.Nom ?? string.Empty;
                        if (inclusPrenom)
                        {
                            denomination += " " + entreprise.Dirigeant.Prenom;
                        }
                    }

                    return denomination;
                }
                
                return entreprise.RaisonSociale;
            }

            return string.Empty;
        }

        /// <summary>
        /// Every TiersEntreprise outputs its BeneficiaireEffectif, even one that is not eligible.
        /// The method returns true only for a TiersEntreprise whose EstEnterprisePrivee holds, and
        /// false for every other type.
        /// </summary>
        public bool EstEligibleBeneficiaireEffectif(out BeneficiaireEffectif.BeneficiaireEffectif be)
        {
            be = (this as TiersEntreprise)?.BeneficiaireEffectif;
            return (this as TiersEntreprise)?.EstEnterprisePrivee() ?? false;
        }

        /// <summary>
        /// Succeeds only when the tiers is eligible and an owner object is actually attached.
        /// </summary>
        public bool TryGetBeneficiaireEffectif(out BeneficiaireEffectif.BeneficiaireEffectif be)
        {
            return EstEligibleBeneficiaireEffectif(out be) && be != null;
        }

        /// <summary>
        /// The base type never accepts an owner; TiersEntreprise overrides this to accept one when
        /// eligible.
        /// </summary>
        public virtual bool TrySetBeneficiaireEffectif(BeneficiaireEffectif.BeneficiaireEffectif be)
        {
            return false;
        }

        /// <summary>
        /// Three-way result: null when not eligible, false when eligible but with no owner or an
        /// invalid one, and otherwise the owner's EstValide.
        /// </summary>
        public bool? EstBeneficiaireEffectifValide()
        {
            BeneficiaireEffectif.BeneficiaireEffectif be;
            return EstEligibleBeneficiaireEffectif(out be) ? (be?.EstValide ?? false) : (bool?)null;
        }
    }
}
