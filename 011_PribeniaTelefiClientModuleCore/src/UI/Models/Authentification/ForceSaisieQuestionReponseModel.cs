namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Caliburn.ModelFramework;

    /// <summary>
    /// Représente le modèle pour la saisie d'une nouvelle question/réponse avec force.
    /// </summary>
    public class ForceSaisieQuestionReponseModel : AuthentificationModelBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "QuestionMDP".</summary>
        private static readonly IPropertyDefinition<string> QuestionMDPProperty =
            ModelBase.Property<ForceSaisieQuestionReponseModel, string>((x) => x.QuestionMDP);

        /// <summary>Défini la propriété "ReponseMDP".</summary>
        private static readonly IPropertyDefinition<string> ReponseMDPProperty =
            ModelBase.Property<ForceSaisieQuestionReponseModel, string>((x) => x.ReponseMDP);
        #endregion

        #region Public Properties

        /// <summary>
        /// Obtient la question pour que l'utilisateur réponde.
        /// </summary>
        public string QuestionMDP
        {
            get
            {
                return this.GetValue(QuestionMDPProperty);
            }

            set
            {
                this.SetValue(QuestionMDPProperty, value);
            }
        }

        /// <summary>
        /// Obtient la réponse en sérialiser à la question de l'utilisateur.
        /// </summary>
        public string ReponseMDP
        {
            get
            {
                return this.GetValue(ReponseMDPProperty);
            }

            set
            {
                this.SetValue(ReponseMDPProperty, value);
            }
        }

        #endregion
    }
}
