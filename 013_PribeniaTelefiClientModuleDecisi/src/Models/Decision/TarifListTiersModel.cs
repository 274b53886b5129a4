/*
 * Bindable model with three strings, IdTarif, Statut and ServiceGestion, each stored through a
 * static property definition.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class TarifListTiersModel : ModelAbstractBase
    {
        /// <summary>
        /// IdTarif is a string here, although NoteModel.IdTarif and StatutHistoModel.IdTarification
        /// are long. Comparing across them needs conversion: long.Parse("042") gives 42, and the
        /// leading zero is lost when the number is turned back into text.
        /// </summary>
        private static readonly IPropertyDefinition<string> IdTarifProperty = Property<TarifListTiersModel, string>(x => x.IdTarif);
        public string IdTarif
        {
            get { return GetValue(IdTarifProperty); }
            set { SetValue(IdTarifProperty, value); }
        }

        private static readonly IPropertyDefinition<string> StatutProperty = Property<TarifListTiersModel, string>(x => x.Statut);

        public string Statut
        {
            get { return GetValue(StatutProperty); }
            set { SetValue(StatutProperty, value); }
        }

        private static readonly IPropertyDefinition<string> ServiceGestionProperty = Property<TarifListTiersModel, string>(x => x.ServiceGestion);

        public string ServiceGestion
        {
            get { return GetValue(ServiceGestionProperty); }
            set { SetValue(ServiceGestionProperty, value); }
        }
    }
}
