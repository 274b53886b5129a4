/*
 * Represents one email address paired with a flag marking it as selected, both held in the model
 * framework's storage through static property definitions and read or written with GetValue and
 * SetValue.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class EmailModel : ModelAbstractBase
    {
        #region Constructeurs

        public EmailModel()
        {
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Built once for the type; the lambda only picks the Email property, and all instances
        /// share this definition.
        /// </summary>
        private static readonly IPropertyDefinition<string> EmailProperty = Property<EmailModel, string>((x) => x.Email);
        public string Email
        {
            get { return GetValue(EmailProperty); }
            set { SetValue(EmailProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> EmailSelectionneProperty = Property<EmailModel, bool>((x) => x.EmailSelectionne);
        public bool EmailSelectionne
        {
            get { return GetValue(EmailSelectionneProperty); }
            set { SetValue(EmailSelectionneProperty, value); }
        }

        #endregion
    }
}
