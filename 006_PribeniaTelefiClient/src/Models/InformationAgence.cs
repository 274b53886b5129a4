/*
 * Holds the contact details of an agency for display: a name, telephone and fax string plus a
 * HasValue flag. Each value lives in a static property definition that the base class's GetValue
 * and SetValue read and write, with no backing fields. ShellModel holds one instance as
 * InformationAgence.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Models
{
    public class InformationAgence : ModelAbstractBase
    {
        /// <summary>
        /// HasValue is a separate flag set by callers; nothing here derives it from Nom, Telephone
        /// or Fax being filled.
        /// </summary>
        private static readonly IPropertyDefinition<bool> HasValueProperty =
            ModelBase.Property<InformationAgence, bool>(x => x.HasValue);

        private static readonly IPropertyDefinition<string> NomProperty =
            ModelBase.Property<InformationAgence, string>(x => x.Nom);

        private static readonly IPropertyDefinition<string> TelephoneProperty =
            ModelBase.Property<InformationAgence, string>(x => x.Telephone);

        private static readonly IPropertyDefinition<string> FaxProperty =
            ModelBase.Property<InformationAgence, string>(x => x.Fax);

        public string Fax
        {
            get { return GetValue<string>(FaxProperty); }
            set { SetValue(FaxProperty, value); }
        }

        public bool HasValue
        {
            get { return GetValue<bool>(HasValueProperty); }
            set { SetValue(HasValueProperty, value); }
        }

        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public string Telephone
        {
            get { return GetValue<string>(TelephoneProperty); }
            set { SetValue(TelephoneProperty, value); }
        }
    }
}
