/*
 * Holds a single error-message string. The class derives directly from ModelAbstractBase, not from
 * AuthentificationModelBase, so it carries none of the login fields.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    using Caliburn.ModelFramework;

    public class MessageServiceInformatiqueModel : ModelAbstractBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "MessageErreur".</summary>
        private static readonly IPropertyDefinition<string> MessageErreurProperty =
            ModelBase.Property<MessageServiceInformatiqueModel, string>((x) => x.MessageErreur, () => string.Empty);

        #endregion

        #region Public Properties

        /// <summary>
        /// Définit le message d'erreur
        /// </summary>
        public string MessageErreur
        {
            // The definition passes a string.Empty factory, so a new instance's message starts
            // empty rather than with no value.
            get
            {
                return this.GetValue(MessageErreurProperty);
            }

            set
            {
                this.SetValue(MessageErreurProperty, value);
            }
        }

        #endregion
    }
}
