namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Caliburn.ModelFramework;

    /// <summary>
    /// Model of the password-change screen. It holds the old, new and confirmation passwords, an
    /// optional new security question and answer, an error flag for each group, and whether the
    /// question change is forced.
    /// </summary>
    public class SaisieNouveauMotDePasseModel : AuthentificationModelBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "AncienMotDePasse".</summary>
        private static readonly IPropertyDefinition<string> AncienMotDePasseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, string>((x) => x.AncienMotDePasse);

        /// <summary>Défini la propriété "NouveauMotDePasse".</summary>
        private static readonly IPropertyDefinition<string> NouveauMotDePasseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, string>((x) => x.NouveauMotDePasse);

        /// <summary>Défini la propriété "ConfirmationMotDePasse".</summary>
        private static readonly IPropertyDefinition<string> ConfirmationMotDePasseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, string>((x) => x.ConfirmationMotDePasse);

        /// <summary>Défini la propriété "NouvelleQuestion".</summary>
        private static readonly IPropertyDefinition<string> NouvelleQuestionProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, string>((x) => x.NouvelleQuestion);

        /// <summary>Défini la propriété "NouvelleReponse".</summary>
        private static readonly IPropertyDefinition<string> NouvelleReponseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, string>((x) => x.NouvelleReponse);

        /// <summary>Défini la propriété "ModifierQuestionReponse".</summary>
        private static readonly IPropertyDefinition<bool> ModifierQuestionReponseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, bool>((x) => x.ModifierQuestionReponse);

        /// <summary>Défini la propriété "AncienMotDePasseEnErreur".</summary>
        private static readonly IPropertyDefinition<bool> AncienMotDePasseEnErreurProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, bool>((x) => x.AncienMotDePasseEnErreur);

        /// <summary>Défini la propriété "NouveauMotDePasseEnErreur".</summary>
        private static readonly IPropertyDefinition<bool> NouveauMotDePasseEnErreurProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, bool>((x) => x.NouveauMotDePasseEnErreur);

        /// <summary>Défini la propriété "QuestionReponseEnErreur".</summary>
        private static readonly IPropertyDefinition<bool> QuestionReponseEnErreurProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, bool>((x) => x.QuestionReponseEnErreur);

        /// <summary>Défini la propriété "ForcageChangeQuestionReponse".</summary>
        private static readonly IPropertyDefinition<bool> ForcageChangeQuestionReponseProperty =
            ModelBase.Property<SaisieNouveauMotDePasseModel, bool>((x) => x.ForcageChangeQuestionReponse);
        #endregion

        #region Public Properties

        /// <summary>
        /// Obtient l'ancien mot de passe.
        /// </summary>
        public string AncienMotDePasse
        {
            get
            {
                return this.GetValue(AncienMotDePasseProperty);
            }

            set
            {
                this.SetValue(AncienMotDePasseProperty, value);
            }
        }

        /// <summary>
        /// Obtient si l'ancien mot de passe est en erreur
        /// </summary>
        public bool AncienMotDePasseEnErreur
        {
            get
            {
                return this.GetValue(AncienMotDePasseEnErreurProperty);
            }

            set
            {
                this.SetValue(AncienMotDePasseEnErreurProperty, value);
            }
        }

        /// <summary>
        /// Obtient la confirmation du mot de passe que l'utilisateur a saisi.
        /// </summary>
        public string ConfirmationMotDePasse
        {
            get
            {
                return this.GetValue(ConfirmationMotDePasseProperty);
            }

            set
            {
                this.SetValue(ConfirmationMotDePasseProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit si le changement de question/réponse est forcé.
        /// </summary>
        public bool ForcageChangeQuestionReponse
        {
            get
            {
                // Forcing the question change and ModifierQuestionReponse are kept as separate
                // flags. This model does not make one imply the other.
                return this.GetValue(ForcageChangeQuestionReponseProperty);
            }

            set
            {
                this.SetValue(ForcageChangeQuestionReponseProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit si la question réponse sera modifié.
        /// </summary>
        public bool ModifierQuestionReponse
        {
            get
            {
                // Says whether the new question and answer entered should be applied along with
                // the password.
                return this.GetValue(ModifierQuestionReponseProperty);
            }

            set
            {
                this.SetValue(ModifierQuestionReponseProperty, value);
            }
        }

        /// <summary>
        /// Obtient le nouveau mot de passe.
        /// </summary>
        public string NouveauMotDePasse
        {
            get
            {
                return this.GetValue(NouveauMotDePasseProperty);
            }

            set
            {
                this.SetValue(NouveauMotDePasseProperty, value);
            }
        }

        /// <summary>
        /// Obtient si le nouveau mot de passe est en erreur
        /// </summary>
        public bool NouveauMotDePasseEnErreur
        {
            get
            {
                // Set by the caller after a check, not computed here. ValidateurNouveauMDP does
                // not update it.
                return this.GetValue(NouveauMotDePasseEnErreurProperty);
            }

            set
            {
                this.SetValue(NouveauMotDePasseEnErreurProperty, value);
            }
        }

        /// <summary>
        /// Obtient la nouvelle question en sérialiser par l'utilisateur.
        /// </summary>
        public string NouvelleQuestion
        {
            get
            {
                return this.GetValue(NouvelleQuestionProperty);
            }

            set
            {
                this.SetValue(NouvelleQuestionProperty, value);
            }
        }

        /// <summary>
        /// Obtient la nouvelle réponse en sérialiser par l'utilisateur.
        /// </summary>
        public string NouvelleReponse
        {
            get
            {
                return this.GetValue(NouvelleReponseProperty);
            }

            set
            {
                this.SetValue(NouvelleReponseProperty, value);
            }
        }

        /// <summary>
        /// Obtient si la question/réponse est en erreur
        /// </summary>
        public bool QuestionReponseEnErreur
        {
            get
            {
                // Flag for the question/answer group only. It is not tied to the password error
                // flags.
                return this.GetValue(QuestionReponseEnErreurProperty);
            }

            set
            {
                this.SetValue(QuestionReponseEnErreurProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Valide que le mot de passe est valide
        /// </summary>
        /// <returns>True si le mot de passe est valide</returns>
        public bool ValidateurNouveauMDP()
        {
            // string.Equals compares ordinally and is case-sensitive. Two nulls count as equal, so
            // an empty form passes: null with null gives true. A null against an empty string
            // gives false. The method does not check length or strength.
            return string.Equals(this.NouveauMotDePasse, this.ConfirmationMotDePasse);
        }
    }
}
