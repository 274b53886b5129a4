/*
 * Pairs a CodeApporteur string with a RaisonSocialeApporteur string, both stored through static
 * property definitions. ShellModel holds one instance as InformationApporteur.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Models
{
    public class InformationApporteur : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is built once per type from a lambda naming the property, with no
        /// default value supplied.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeApporteurProperty =
            ModelBase.Property<InformationApporteur, string>(x => x.CodeApporteur);
         
        private static readonly IPropertyDefinition<string> RaisonSocialeApporteurProperty =
           ModelBase.Property<InformationApporteur, string>(x => x.RaisonSocialeApporteur);

        public string CodeApporteur
        {
            get { return GetValue<string>(CodeApporteurProperty); }
            set { SetValue(CodeApporteurProperty, value); }
        }

        public string RaisonSocialeApporteur
        {
            get { return GetValue<string>(RaisonSocialeApporteurProperty); }
            set { SetValue(RaisonSocialeApporteurProperty, value); }
        }
    }
}
