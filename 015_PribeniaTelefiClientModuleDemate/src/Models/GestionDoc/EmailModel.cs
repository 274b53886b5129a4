/*
 * Provides the bindable fields shared by the email models derived from this abstract class. It
 * holds the sender, three recipient lists, subject and body, a type code, a status, generation and
 * send timestamps, and a selection flag. Each field is backed by a static definition keyed on
 * EmailModel, so every derived type inherits the same slots. The presence flags ACorps,
 * ADestinatairesCopie and ADestinatairesCopieCache sit beside the data they describe, but none of
 * them is computed from it.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    /// <summary>
    ///     Classe de base des modeles email
    /// </summary>
    public abstract class EmailModel : ModelAbstractBase
    {
        /// <summary>
        /// Every definition uses EmailModel as its model type. Derived classes therefore read and
        /// write these values through these definitions and do not declare their own.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ACorpsProperty =
            Property<EmailModel, bool>(m => m.ACorps);

        private static readonly IPropertyDefinition<bool> ADestinatairesCopieCacheProperty =
            Property<EmailModel, bool>(m => m.ADestinatairesCopieCache);

        private static readonly IPropertyDefinition<bool> ADestinatairesCopieProperty =
            Property<EmailModel, bool>(m => m.ADestinatairesCopie);

        private static readonly IPropertyDefinition<string> CorpsProperty =
            Property<EmailModel, string>(m => m.Corps);

        private static readonly IPropertyDefinition<BindableCollection<EmailAdresseModel>> DestinatairesCopieCacheProperty =
            Property<EmailModel, BindableCollection<EmailAdresseModel>>(m => m.DestinatairesCopieCache);

        private static readonly IPropertyDefinition<BindableCollection<EmailAdresseModel>> DestinatairesCopieProperty =
            Property<EmailModel, BindableCollection<EmailAdresseModel>>(m => m.DestinatairesCopie);

        private static readonly IPropertyDefinition<BindableCollection<EmailAdresseModel>> DestinatairesProperty =
            Property<EmailModel, BindableCollection<EmailAdresseModel>>(m => m.Destinataires);

        private static readonly IPropertyDefinition<string> EmailTypeCodeProperty =
            Property<EmailModel, string>(m => m.EmailTypeCode);

        private static readonly IPropertyDefinition<System.DateTime?> EnvoiDateProperty =
            Property<EmailModel, System.DateTime?>(m => m.EnvoiDate);

        private static readonly IPropertyDefinition<bool> EstSelectionneProperty =
            Property<EmailModel, bool>(m => m.EstSelectionne);

        private static readonly IPropertyDefinition<EmailAdresseModel> ExpediteurProperty =
            Property<EmailModel, EmailAdresseModel>(m => m.Expediteur);

        private static readonly IPropertyDefinition<System.DateTime> GenerationDateProperty =
            Property<EmailModel, System.DateTime>(m => m.GenerationDate);

        private static readonly IPropertyDefinition<string> GenerationLoginProperty =
            Property<EmailModel, string>(m => m.GenerationLogin);

        private static readonly IPropertyDefinition<string> IdProperty =
            Property<EmailModel, string>(m => m.Id);

        private static readonly IPropertyDefinition<string> ObjetProperty =
            Property<EmailModel, string>(m => m.Objet);

        private static readonly IPropertyDefinition<int> StatutProperty =
            Property<EmailModel, int>(m => m.Statut);

        /// <summary>
        /// Assigning Corps does not touch this flag. A body can be present while ACorps is false
        /// unless callers set both.
        /// </summary>
        public bool ACorps
        {
            get => GetValue(ACorpsProperty);
            set => SetValue(ACorpsProperty, value);
        }

        /// <summary>
        /// Set independently of DestinatairesCopie, and the same holds for the hidden-copy pair. An
        /// empty or null list does not clear the flag.
        /// </summary>
        public bool ADestinatairesCopie
        {
            get => GetValue(ADestinatairesCopieProperty);
            set => SetValue(ADestinatairesCopieProperty, value);
        }

        public bool ADestinatairesCopieCache
        {
            get => GetValue(ADestinatairesCopieCacheProperty);
            set => SetValue(ADestinatairesCopieCacheProperty, value);
        }

        public string Corps
        {
            get => GetValue(CorpsProperty);
            set => SetValue(CorpsProperty, value);
        }

        /// <summary>
        /// Each recipient list is a BindableCollection of EmailAdresseModel. Replacing the list
        /// goes through SetValue, while Add or Remove act on the current instance. The setter
        /// accepts null, so readers must allow for a missing list.
        /// </summary>
        public BindableCollection<EmailAdresseModel> Destinataires
        {
            get => GetValue(DestinatairesProperty);
            set => SetValue(DestinatairesProperty, value);
        }

        public BindableCollection<EmailAdresseModel> DestinatairesCopie
        {
            get => GetValue(DestinatairesCopieProperty);
            set => SetValue(DestinatairesCopieProperty, value);
        }

        public BindableCollection<EmailAdresseModel> DestinatairesCopieCache
        {
            get => GetValue(DestinatairesCopieCacheProperty);
            set => SetValue(DestinatairesCopieCacheProperty, value);
        }

        /// <summary>
        /// A free string. This class defines no set of allowed codes.
        /// </summary>
        public string EmailTypeCode
        {
            get => GetValue(EmailTypeCodeProperty);
            set => SetValue(EmailTypeCodeProperty, value);
        }

        /// <summary>
        /// Nullable, unlike GenerationDate, so a missing send date can be recorded as null.
        /// GenerationDate always holds some DateTime value.
        /// </summary>
        public System.DateTime? EnvoiDate
        {
            get => GetValue(EnvoiDateProperty);
            set => SetValue(EnvoiDateProperty, value);
        }

        /// <summary>
        /// Kept per instance. Selecting one email does not change the flag on any other, since
        /// nothing here clears the rest.
        /// </summary>
        public bool EstSelectionne
        {
            get => GetValue(EstSelectionneProperty);
            set => SetValue(EstSelectionneProperty, value);
        }

        public EmailAdresseModel Expediteur
        {
            get => GetValue(ExpediteurProperty);
            set => SetValue(ExpediteurProperty, value);
        }

        public System.DateTime GenerationDate
        {
            get => GetValue(GenerationDateProperty);
            set => SetValue(GenerationDateProperty, value);
        }

        /// <summary>
        /// Stored as given, with no link to Expediteur or to any other field in this class.
        /// </summary>
        public string GenerationLogin
        {
            get => GetValue(GenerationLoginProperty);
            set => SetValue(GenerationLoginProperty, value);
        }

        public string Id
        {
            get => GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }

        public string Objet
        {
            get => GetValue(ObjetProperty);
            set => SetValue(ObjetProperty, value);
        }

        /// <summary>
        /// An int whose meanings are not defined in this class, so callers compare it against their
        /// own values.
        /// </summary>
        public int Statut
        {
            get => GetValue(StatutProperty);
            set => SetValue(StatutProperty, value);
        }
    }
}
