/*
 * Describes one email address entry: the address, an identifier, a display name with a flag beside
 * it, and an order value. EmailModel uses this type for the sender and for every recipient list.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class EmailAdresseModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> AdresseProperty =
            Property<EmailAdresseModel, string>(m => m.Adresse);

        private static readonly IPropertyDefinition<bool> ANomAfficheProperty =
            Property<EmailAdresseModel, bool>(m => m.ANomAffiche);

        private static readonly IPropertyDefinition<string> IdProperty =
            Property<EmailAdresseModel, string>(m => m.Id);

        private static readonly IPropertyDefinition<string> NomAfficheProperty =
            Property<EmailAdresseModel, string>(m => m.NomAffiche);

        private static readonly IPropertyDefinition<int> OrdreProperty =
            Property<EmailAdresseModel, int>(m => m.Ordre);

        public string Adresse
        {
            get => GetValue(AdresseProperty);
            set => SetValue(AdresseProperty, value);
        }

        /// <summary>
        /// Stored separately from NomAffiche. Nothing here sets this flag from whether NomAffiche
        /// is null or empty.
        /// </summary>
        public bool ANomAffiche
        {
            get => GetValue(ANomAfficheProperty);
            set => SetValue(ANomAfficheProperty, value);
        }

        public string Id
        {
            get => GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }

        public string NomAffiche
        {
            get => GetValue(NomAfficheProperty);
            set => SetValue(NomAfficheProperty, value);
        }

        /// <summary>
        /// A plain int. This class neither sorts its entries nor checks for duplicate values, so
        /// any ordering is applied by the code that reads it.
        /// </summary>
        public int Ordre
        {
            get => GetValue(OrdreProperty);
            set => SetValue(OrdreProperty, value);
        }
    }
}
