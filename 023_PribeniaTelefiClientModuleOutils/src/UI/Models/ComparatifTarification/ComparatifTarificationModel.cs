/*
 * Holds one list of ComparatifTarificationItemModel rows, stored through the property mechanism of
 * ModelAbstractBase rather than in a field.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifTarification
{
    public class ComparatifTarificationModel : ModelAbstractBase
    {
        /// <summary>
        /// The definition is built once for the type and shared by every instance, and the lambda
        /// ties it to the Items property whose value it stores.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ComparatifTarificationItemModel>> ItemsProperty =
            Property<ComparatifTarificationModel, BindableCollection<ComparatifTarificationItemModel>>(x => x.Items);

        public BindableCollection<ComparatifTarificationItemModel> Items
        {
            get { return GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
    }
}
