/*
 * Declares the contract for a party to a pricing request. It covers identity, contact details,
 * birth and company data, employment, household charges, income and health-declaration flags.
 * Scalar and most reference values can be set through it. Addresses, bank details, income, birth
 * place and the two labels can only be read through it.
 */
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ITiers
    {
        string AdresseEmail { get; set; }

        /// <summary>
        /// Adresse and AdresseProfessionnelle are get-only here, so this interface gives no way to
        /// replace the address objects themselves.
        /// </summary>
        IAdresse Adresse { get; }

        IAdresse AdresseProfessionnelle { get; }

        /// <summary>
        /// The ages come back as plain int while DateNaissance and DateCreationEntreprise are
        /// nullable, so the interface leaves open what an age is when no date is set.
        /// </summary>
        int AgeEnAnnee { get; }

        int AgeEnMois { get; }

        int AgeSociete { get; }

        bool AInformationEmploiVide { get; }

        /// <summary>
        /// Seniority is split into a year part and a month part, each nullable and set on its own.
        /// </summary>
        int? AnneeAnciennete { get; set; }

        ICivilite Civilite { get; set; }

        ICodeAPE CodeApe { get; set; }

        IContratTravail ContratTravail { get; set; }

        ICoordonneeBancaire CoordonneesBancaires { get; }

        DateTime? DateCreationEntreprise { get; set; }

        DateTime? DateDebutSituationPro { get; set; }

        DateTime? DateNaissance { get; set; }

        DateTime? DateSituationImmobiliere { get; set; }

        IFormeJuridique FormeJuridique { get; set; }

        int Id { get; set; }

        string Libelle { get; }

        string LibelleCourt { get; }

        ILieuNaissance LieuNaissance { get; }

        int? MoisAnciennete { get; set; }

        /// <summary>
        /// Valeur du capital pour une entreprise, seuls les caractères numériques sont autorisés.
        /// </summary>
        double? MontantCapital { get; set; }

        double? MontantMensuelChargeAutre { get; set; }

        double? MontantMensuelChargeCredit { get; set; }

        double? MontantMensuelChargeImmobiliere { get; set; }

        int? NbEmploye { get; set; }

        int? NbEnfantACharge { get; set; }

        string Nom { get; set; }

        string NomJeuneFille { get; set; }

        IPays PaysNationalite { get; set; }

        IPays PaysImmatriculation { get; set; }

        string Prenom { get; set; }

        IProfession Profession { get; set; }

        string RaisonSociale { get; set; }

        string RaisonSocialeEmployeur { get; set; }

        IRevenus Revenus { get; }

        IRevenus RevenusAutre { get; }

        IRevenus RevenusConjoint { get; }

        IRoleTiers RoleTiers { get; set; }

        ISecteur SecteurActivite { get; set; }

        /// <summary>
        /// CodePaysImmat and PaysImmatriculation are both settable, and nothing in this interface
        /// keeps them in step.
        /// </summary>
        string CodePaysImmat { get; set; }

        /// <summary>
        /// Code SIREN à 9 chiffres.
        /// </summary>
        string SIRENCode { get; set; }

        /// <summary>
        /// Complément SIREN à 5 chiffres.
        /// </summary>
        string SIRENComplement { get; set; }

        ISituationFamiliale SituationFamiliale { get; set; }

        ISituationImmobiliere SituationImmobiliere { get; set; }

        string TelephoneProfessionnel { get; set; }

        string TelFixe { get; set; }

        string TelPortable { get; set; }

        ITypeContractant TypeContractant { get; set; }

        IVilleRCS VilleRCS { get; set; }

        /// <summary>
        /// These three flags are bool?, so each has a third state, null, besides true and false.
        /// </summary>
        bool? DeclarationEtatSanteNonCertifiee { get; set; }

        bool? QuestionnaireDeSanteRequis { get; set; }

        bool? EstConsentementCertifie { get; set; }
    }
}
