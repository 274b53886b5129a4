using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Cette classe representat la decision en contenant tous les donnés liés.
    /// </summary>
    [DataContract(Name = "Decision")]
    public class BoDecision
    {
        #region Propriétés

        /// <summary>
        /// Code outil appelant
        /// </summary>
        [DataMember]
        public string CodeOutilAppelant { get; set; }

        /// <summary>
        /// Identifiant affaire dossier
        /// </summary>
        [DataMember]
        public string IdAffaire { get; set; }

        /// <summary>
        /// Code de la décision.
        /// </summary>
        [DataMember]
        public string CodDecision { get; set; }

        /// <summary>
        /// Code sécurité.
        /// </summary>
        [DataMember]
        public string CodSecurite { get; set; }

        /// <summary>
        /// Motif du forcage.
        /// </summary>
        [DataMember]
        public string MotifForcage { get; set; }

        /// <summary>
        /// Commentaire du forcage.
        /// </summary>
        [DataMember]
        public string CommentaireForcage { get; set; }

        /// <summary>
        /// Motif du refus
        /// </summary>
        [DataMember]
        public string MotifRefus { get; set; }

        /// <summary>
        /// Commentaire du refus.
        /// </summary>
        [DataMember]
        public string CommentaireRefus { get; set; }

        /// <summary>
        /// Motif du sans suite.
        /// </summary>
        [DataMember]
        public string MotifSansSuite { get; set; }

        /// <summary>
        /// Commentaire du sans suite.
        /// </summary>
        [DataMember]
        public string CommentaireSansSuite { get; set; }

        /// <summary>
        /// Conditions de l'acceptation.
        /// </summary>
        [DataMember]
        public string ConditionsAcception { get; set; }

        /// <summary>
        /// Login du décideur.
        /// </summary>
        [DataMember]
        public string Decideur { get; set; }

        /// <summary>
        /// Libellé du décideur
        /// </summary>
        [DataMember]
        public string LibDecideur { get; set; }

        /// <summary>
        /// Code du service du décideur.
        /// </summary>
        [DataMember]
        public string CodServiceDecideur { get; set; }

        /// <summary>
        /// Flag d'intention de garantir.
        /// </summary>
        [DataMember]
        public string FlgIntentionGarantir { get; set; }

        /// <summary>
        /// Flag de décision automatique.
        /// </summary>
        [DataMember]
        public string FlgDecisionAutomatique { get; set; }

        /// <summary>
        /// Identfiant du dossier de l'outil spot.
        /// </summary>
        [DataMember]
        public string IdentifiantSpot { get; set; }

        /// <summary>
        /// Date de la décision.
        /// </summary>
        [DataMember]
        public DateTime DatDecision { get; set; }

        /// <summary>
        /// Nullable, so null (no value sent) stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsAccepationPossible { get; set; }

        [DataMember]
        public string NumeroAffaireEkipCompensee { get; set; }

        /// <summary>
        /// Not nullable, so a missing amount reads 0 and cannot be told from a real zero amount.
        /// </summary>
        [DataMember]
        public double MontantAffaireEkipCompensee { get; set; }

        /// <summary>
        /// Without [DataMember], StatutAffaireTelefi3 is not serialized and is null after
        /// deserialization.
        /// </summary>
        public string StatutAffaireTelefi3 { get; set; }

        /// <summary>
        /// The flag members are strings, not bools, and this contract does not limit their values.
        /// Compare them as strings.
        /// </summary>
        [DataMember]
        public string FlagDossierDemat { get; set; }

        [DataMember]
        public string FlagDossierSignatureElectronique { get; set; }

        [DataMember]
        public string FlagBeneficiaireEffectifValide { get; set; }

        #endregion
    }
}
