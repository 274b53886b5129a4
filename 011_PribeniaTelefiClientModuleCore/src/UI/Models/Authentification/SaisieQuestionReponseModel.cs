namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Pribenia.Telefi.Client.Infrastructure.UI.Interrogators;

    using Caliburn.ModelFramework;

    /// <summary>
    /// Représente le modèle pour la saisie d'une nouvelle question/réponse.
    /// </summary>
    public class SaisieQuestionReponseModel : AuthentificationModelBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "QuestionMDP".</summary>
        private static readonly IPropertyDefinition<string> QuestionMDPProperty =
            ModelBase.Property<SaisieQuestionReponseModel, string>((x) => x.QuestionMDP);

        /// <summary>Défini la propriété "ReponseMDP".</summary>
        private static readonly IPropertyDefinition<string> ReponseMDPProperty =
            ModelBase.Property<SaisieQuestionReponseModel, string>((x) => x.ReponseMDP);

        /// <summary>Défini la propriété "ReponseValide".</summary>
        private static readonly IPropertyDefinition<bool> ReponseValideProperty =
            ModelBase.Property<SaisieQuestionReponseModel, bool>((x) => x.ReponseValide, () => true)
            .MustNotBeFalse("Veuillez appeler le service informatique.");

        #endregion

        #region Public Properties

        /// <summary>
        /// Obtient la question pour que l'utilisateur réponde.
        /// </summary>
        public string QuestionMDP
        {
            // This property is unset until the question is loaded for the user.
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

        /// <summary>
        /// Obtient si la réponse est valide.
        /// </summary>
        public bool ReponseValide
        {
            get
            {
                // ReponseValideProperty defaults to true, so the MustNotBeFalse rule only reports
                // "Veuillez appeler le service informatique." once the caller sets this to false
                // after a wrong answer.
                return this.GetValue(ReponseValideProperty);
            }

            set
            {
                this.SetValue(ReponseValideProperty, value);
            }
        }

        #endregion

    }
}
