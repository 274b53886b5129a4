using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle de l'écran de gestion du mandat SEPA : saisie des coordonnées bancaires du tiers payeur.
    /// </summary>
    public class GestionMandatModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        private static readonly IPropertyDefinition<string> IBANSaisiProperty = Property<GestionMandatModel, string>(x => x.IBANSaisi);

        private static readonly IPropertyDefinition<string> CodeBICSaisiProperty = Property<GestionMandatModel, string>(x => x.CodeBICSaisi);

        private static readonly IPropertyDefinition<string> IBANOriginalProperty = Property<GestionMandatModel, string>(x => x.IBANOriginal);

        private static readonly IPropertyDefinition<string> BICOriginalProperty = Property<GestionMandatModel, string>(x => x.BICOriginal);

        private static readonly IPropertyDefinition<bool> AffaireADejaIBANProperty = Property<GestionMandatModel, bool>(x => x.AffaireADejaIBAN);

        private static readonly IPropertyDefinition<string> NomPrenomTiersPayeurProperty = Property<GestionMandatModel, string>(x => x.NomPrenomTiersPayeur);

        private static readonly IPropertyDefinition<string> TiersPayeurCodePaysSelectionneProperty = Property<GestionMandatModel, string>(x => x.TiersPayeurCodePaysSelectionne);

        private static readonly IPropertyDefinition<string> ContractantBanqueNomProperty = Property<GestionMandatModel, string>(x => x.ContractantBanqueNom);

        private static readonly IPropertyDefinition<string> ContractantBanqueAdresse1Property = Property<GestionMandatModel, string>(x => x.ContractantBanqueAdresse1);

        private static readonly IPropertyDefinition<string> ContractantBanqueCodePostalProperty = Property<GestionMandatModel, string>(x => x.ContractantBanqueCodePostal);

        private static readonly IPropertyDefinition<string> ContractantBanqueVilleProperty = Property<GestionMandatModel, string>(x => x.ContractantBanqueVille);

        private static readonly IPropertyDefinition<bool> SaisieInformationsBancairesValidesProperty = Property<GestionMandatModel, bool>(x => x.SaisieInformationsBancairesValides);

        private static readonly IPropertyDefinition<bool> PeutSaisirIBANProperty = Property<GestionMandatModel, bool>(x => x.PeutSaisirIBAN);

        private static readonly IPropertyDefinition<bool> UtilisateurExterneASaisiInfosBancairesProperty = Property<GestionMandatModel, bool>(x => x.UtilisateurExterneASaisiInfosBancaires);

        private static readonly IPropertyDefinition<bool> PeutAfficherListeMandatsProperty = Property<GestionMandatModel, bool>(x => x.PeutAfficherListeMandats);

        private static readonly IPropertyDefinition<bool> PeutAfficherBoutonAnnulerProperty = Property<GestionMandatModel, bool>(x => x.PeutAfficherBoutonAnnuler);

        #endregion

        #region Propriétés

        /// <summary>
        /// IBAN saisi
        /// </summary>
        public string IBANSaisi
        {
            get { return this.GetValue(IBANSaisiProperty); }
            set { this.SetValue(IBANSaisiProperty, value); }
        }

        /// <summary>
        /// Code BIC saisi
        /// </summary>
        public string CodeBICSaisi
        {
            get { return this.GetValue(CodeBICSaisiProperty); }
            set { this.SetValue(CodeBICSaisiProperty, value); }
        }

        /// <summary>
        /// IBAN enregistré au chargement ou au dernier enregistrement
        /// </summary>
        public string IBANOriginal
        {
            get { return this.GetValue(IBANOriginalProperty); }
            set { this.SetValue(IBANOriginalProperty, value); }
        }

        /// <summary>
        /// BIC enregistré au chargement ou au dernier enregistrement
        /// </summary>
        public string BICOriginal
        {
            get { return this.GetValue(BICOriginalProperty); }
            set { this.SetValue(BICOriginalProperty, value); }
        }

        /// <summary>
        /// Indique si l'affaire a déjà un IBAN
        /// </summary>
        public bool AffaireADejaIBAN
        {
            get { return this.GetValue(AffaireADejaIBANProperty); }
            set { this.SetValue(AffaireADejaIBANProperty, value); }
        }

        /// <summary>
        /// Nom et prénom (ou raison sociale) du tiers payeur
        /// </summary>
        public string NomPrenomTiersPayeur
        {
            get { return this.GetValue(NomPrenomTiersPayeurProperty); }
            set { this.SetValue(NomPrenomTiersPayeurProperty, value); }
        }

        /// <summary>
        /// Code pays de l'IBAN du tiers payeur
        /// </summary>
        public string TiersPayeurCodePaysSelectionne
        {
            get { return this.GetValue(TiersPayeurCodePaysSelectionneProperty); }
            set { this.SetValue(TiersPayeurCodePaysSelectionneProperty, value); }
        }

        /// <summary>
        /// Nom de la banque
        /// </summary>
        public string ContractantBanqueNom
        {
            get { return this.GetValue(ContractantBanqueNomProperty); }
            set { this.SetValue(ContractantBanqueNomProperty, value); }
        }

        /// <summary>
        /// Adresse de la banque
        /// </summary>
        public string ContractantBanqueAdresse1
        {
            get { return this.GetValue(ContractantBanqueAdresse1Property); }
            set { this.SetValue(ContractantBanqueAdresse1Property, value); }
        }

        /// <summary>
        /// Code postal de la banque
        /// </summary>
        public string ContractantBanqueCodePostal
        {
            get { return this.GetValue(ContractantBanqueCodePostalProperty); }
            set { this.SetValue(ContractantBanqueCodePostalProperty, value); }
        }

        /// <summary>
        /// Ville de la banque
        /// </summary>
        public string ContractantBanqueVille
        {
            get { return this.GetValue(ContractantBanqueVilleProperty); }
            set { this.SetValue(ContractantBanqueVilleProperty, value); }
        }

        /// <summary>
        /// Indique si les coordonnées bancaires saisies sont valides
        /// </summary>
        public bool SaisieInformationsBancairesValides
        {
            get { return this.GetValue(SaisieInformationsBancairesValidesProperty); }
            set { this.SetValue(SaisieInformationsBancairesValidesProperty, value); }
        }

        /// <summary>
        /// Indique si l'utilisateur peut saisir l'IBAN
        /// </summary>
        public bool PeutSaisirIBAN
        {
            get { return this.GetValue(PeutSaisirIBANProperty); }
            set { this.SetValue(PeutSaisirIBANProperty, value); }
        }

        /// <summary>
        /// Indique si un utilisateur externe a déjà enregistré les coordonnées bancaires
        /// </summary>
        public bool UtilisateurExterneASaisiInfosBancaires
        {
            get { return this.GetValue(UtilisateurExterneASaisiInfosBancairesProperty); }
            set { this.SetValue(UtilisateurExterneASaisiInfosBancairesProperty, value); }
        }

        /// <summary>
        /// Indique si la liste des mandats est affichée
        /// </summary>
        public bool PeutAfficherListeMandats
        {
            get { return this.GetValue(PeutAfficherListeMandatsProperty); }
            set { this.SetValue(PeutAfficherListeMandatsProperty, value); }
        }

        /// <summary>
        /// Indique si le bouton d'annulation du dernier mandat est affiché
        /// </summary>
        public bool PeutAfficherBoutonAnnuler
        {
            get { return this.GetValue(PeutAfficherBoutonAnnulerProperty); }
            set { this.SetValue(PeutAfficherBoutonAnnulerProperty, value); }
        }

        #endregion
    }
}
