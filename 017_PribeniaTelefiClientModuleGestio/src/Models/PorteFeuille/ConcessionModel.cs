/*
 * Identifies one concession by code and raison sociale. Each is a string stored through a Caliburn
 * ModelFramework property definition and accessed through the inherited GetValue and SetValue.
 */
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class ConcessionModel : Infrastructure.UI.MVVM.ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> CodeProperty = Property<ConcessionModel, string>(x => x.Code);

        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        /// <summary>
        /// Neither property declares a default value or any validation.
        /// </summary>
        private static readonly IPropertyDefinition<string> RaisonSocialeProperty = Property<ConcessionModel, string>(x => x.RaisonSociale);

        public string RaisonSociale
        {
            get { return GetValue(RaisonSocialeProperty); }
            set { SetValue(RaisonSocialeProperty, value); }
        }
    }
}
