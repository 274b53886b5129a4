/*
 * Holds the data for one third party, either a person or a company, and serves it as a contractor,
 * a co-contractor or a guarantor. The constructor stores the date source and the role, then fills
 * every composite sub-object with an empty instance. Ages and the company's age are not stored.
 * Each read computes them against the application clock, so the same instance can report different
 * values as that clock moves. The guarantor and co-contractor flags are explicit interface
 * members, and each keeps its own separate value.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Local implementation of <see cref="ITiers"/>
    /// </summary>
    public class TiersLocal : ITiers, IContractant, ICoContractant, ICaution
    {
        /// <summary>
        /// The date source behind AgeEnAnnee, AgeEnMois and AgeSociete. It is assigned only in the
        /// constructor, which does not check it for null.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        public TiersLocal(IApplicationDateTime applicationDateTime, IRoleTiers roleTiers)
        {
            ApplicationDateTime = applicationDateTime;
            RoleTiers = roleTiers;

            // These objects are created here so that callers can fill in their fields without
            // creating them first. Adresse, AdresseProfessionnelle, LieuNaissance, the three
            // income objects and CoordonneesBancaires have private setters, so these instances
            // stay for the object's whole life. BeneficiairesEffectifs has a public setter and can
            // be replaced.
            Adresse = new Adressse();
            AdresseProfessionnelle = new Adressse();
            LieuNaissance = new LieuNaissanceLocal();
            Revenus = new RevenusLocal();
            RevenusAutre = new RevenusLocal();
            RevenusConjoint = new RevenusLocal();
            CoordonneesBancaires = new CoordonneeBancaire();
            BeneficiairesEffectifs = new BeneficiairesEffectifsLocal();
        }

        #region ITiers

        public IAdresse Adresse { get; private set; }

        public string AdresseEmail { get; set; }

        public IAdresse AdresseProfessionnelle { get; private set; }

        public int AgeEnAnnee
        {
            get
            {
                // A missing birth date returns 0. That is the same value as a real age under one
                // year.
                if (!DateNaissance.HasValue) return 0;

                // Completed years, like AgeEnMois measured against ApplicationDateTime.
                return DateNaissance.Value.Age(ApplicationDateTime.Now);
            }
        }

        public int AgeEnMois
        {
            get
            {
                if (!DateNaissance.HasValue) return 0;

                int age;
                // Counts the months from the birth date to ApplicationDateTime.Now and converts
                // the count to int through TryCast. The boolean that TryCast returns is ignored,
                // so the result is whatever it writes to age.
                DateNaissance.Value.DifferenceFrom(ApplicationDateTime.Now, DateInterval.Month).TryCast(out age);
                return age;
            }
        }

        public int AgeSociete
        {
            get
            {
                // Measured in months, not years, so it pairs with AgeEnMois rather than
                // AgeEnAnnee. A missing creation date gives 0.
                if (!DateCreationEntreprise.HasValue) return 0;

                int age;

                DateCreationEntreprise.Value.DifferenceFrom(ApplicationDateTime.Now, DateInterval.Month).TryCast(out age);
                return age;
            }
        }

        public bool AInformationEmploiVide
        {
            get
            {
                // True only when every employment field is empty. The professional address counts
                // as empty when it is null or reports EstVide. RaisonSociale is part of the test,
                // so a company name alone makes this false.
                return ContratTravail == null
                       && (AdresseProfessionnelle == null || AdresseProfessionnelle.EstVide)
                       && Profession == null
                       && SecteurActivite == null
                       && !DateDebutSituationPro.HasValue
                       && string.IsNullOrEmpty(TelephoneProfessionnel)
                       && string.IsNullOrEmpty(RaisonSociale)
                       && string.IsNullOrEmpty(RaisonSocialeEmployeur);
            }
        }

        public int? AnneeAnciennete { get; set; }

        public bool? AssujetiTva { get; set; }

        public ICivilite Civilite { get; set; }

        public ICodeAPE CodeApe { get; set; }

        public string CodePaysImmat { get; set; }

        public string CodeSIREN { get; set; }

        public string ComplementSIREN { get; set; }

        public string Contact { get; set; }

        public IContratTravail ContratTravail { get; set; }

        public ICoordonneeBancaire CoordonneesBancaires { get; private set; }

        public DateTime? DateCreationEntreprise { get; set; }

        public DateTime? DateDebutSituationPro { get; set; }

        public DateTime? DateNaissance { get; set; }

        public DateTime? DateSituationImmobiliere { get; set; }

        public IFormeJuridique FormeJuridique { get; set; }

        /// <summary>
        /// Unlike the other sub-objects, this one has a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        public IBeneficiairesEffectifs BeneficiairesEffectifs { get; set; }

        public int Id { get; set; }

        public string Libelle
        {
            get
            {
                // A non-empty company name takes precedence over the person's fields. Otherwise
                // the civility code, Nom and Prenom are joined with single spaces, and a null part
                // leaves an empty slot. For example, with no Civilite, Nom = "N" and Prenom = "P",
                // the result is " N P" with a leading space.
                if (!string.IsNullOrEmpty(RaisonSociale))
                    return RaisonSociale;

                var civilite = Civilite != null ? Civilite.StringCode : "";
                return string.Format("{0} {1} {2}", civilite, Nom, Prenom);
            }
        }

        public string LibelleCourt
        {
            get
            {
                if (!string.IsNullOrEmpty(RaisonSociale))
                    return RaisonSociale;

                // Follows the same precedence as Libelle but leaves out Prenom. For example, with
                // no Civilite and Nom = "N", the result is " N".
                var civilite = Civilite != null ? Civilite.StringCode : "";
                return string.Format("{0} {1}", civilite, Nom);
            }
        }

        public ILieuNaissance LieuNaissance { get; private set; }

        public int? MoisAnciennete { get; set; }

        public double? MontantCapital { get; set; }

        public double? MontantMensuelChargeAutre { get; set; }

        public double? MontantMensuelChargeCredit { get; set; }

        public double? MontantMensuelChargeImmobiliere { get; set; }

        public int? NbEmploye { get; set; }

        public int? NbEnfantACharge { get; set; }

        public string Nom { get; set; }

        public string NomJeuneFille { get; set; }

        public IPays PaysNationalite { get; set; }

        public IPays PaysImmatriculation { get; set; }

        public string Prenom { get; set; }

        public IProfession Profession { get; set; }

        public string RaisonSociale { get; set; }

        public string RaisonSocialeEmployeur { get; set; }

        public IRevenus Revenus { get; private set; }

        public IRevenus RevenusAutre { get; private set; }

        public IRevenus RevenusConjoint { get; private set; }

        /// <summary>
        /// Set first by the constructor, but the public setter lets callers replace it later.
        /// </summary>
        public IRoleTiers RoleTiers { get; set; }

        public ISecteur SecteurActivite { get; set; }

        public string SIRENCode { get; set; }

        public string SIRENComplement { get; set; }

        public ISituationFamiliale SituationFamiliale { get; set; }

        public ISituationImmobiliere SituationImmobiliere { get; set; }

        public bool? TaxePro { get; set; }

        public string TelephoneProfessionnel { get; set; }

        public string TelFixe { get; set; }

        public string TelPortable { get; set; }

        public ITypeContractant TypeContractant { get; set; }

        public IVilleRCS VilleRCS { get; set; }

        #region Telefi 5.4 : Evolution - le recueil du consentement concernant la connaissance de l’état de santé dans le cadre d’une assurance creditEmprunteur.
        /// <summary>
        /// Gets or sets a value indicating whether le n'a pas certifié sur l'honneur ne pas connaitre son etat de santé
        /// </summary>
        /// <value>
        ///   <c>true</c> if [certifie sur l'honneur que le client n'a pas connaissance de son etat de sante]; otherwise, <c>false</c>.
        /// </value>
        /// <version>5.4</version>
        public bool? DeclarationEtatSanteNonCertifiee { get; set; }
        #endregion Telefi 5.4 : Evolution - le recueil du consentement concernant la connaissance de l’état de santé dans le cadre d’une assurance creditEmprunteur.

        #region TELEFI 5.4 : Mise à jour du recueil de consentement
        public bool? QuestionnaireDeSanteRequis { get; set; }
        #endregion TELEFI 5.4 : Mise à jour du recueil de consentement

        #region TELEFI 5.4 : Fin du service à la discrétion de l’utilisateur
        public bool? EstConsentementCertifie { get; set; }
        #endregion TELEFI 5.4 : Fin du service à la discrétion de l’utilisateur

        #endregion

        #region ICaution members
        #region B2T 7.32 - Implementer l'entité Caution dans TELEFI

        /// <summary>
        /// These are explicit implementations with their own backing storage, separate from the
        /// ICoContractant members of the same names. A value set through ICaution is therefore not
        /// seen through ICoContractant. They are reachable only through an ICaution reference.
        /// </summary>
        bool ICaution.EstActive { get; set; }

        bool ICaution.EstDirigeant { get; set; }

        bool ICaution.EstEnCoupleAvecContractant { get; set; }

        ITypeRelationTiers ICaution.TypeRelationTiers { get; set; }

        #endregion

        #endregion

        #region ICoContractant members
        #region B2T 7.32 - Implementer l'entité CoContractant dans TELEFI

        /// <summary>
        /// These are reachable only through an ICoContractant reference, and they are kept apart
        /// from the ICaution values of the same names.
        /// </summary>
        bool ICoContractant.EstActive { get; set; }

        bool ICoContractant.EstDirigeant { get; set; }

        bool ICoContractant.EstEnCoupleAvecContractant { get; set; }

        ITypeRelationTiers ICoContractant.TypeRelationTiers { get; set; }

        #endregion

        #endregion
    }
}
