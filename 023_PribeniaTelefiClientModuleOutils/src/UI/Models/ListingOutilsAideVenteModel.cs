/*
 * Exposes one collection of IOutilAideVenteListingItem entries as a model property, kept through a
 * static property definition registered with the base class and read or written per instance with
 * GetValue and SetValue.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models
{
	public class ListingOutilsAideVenteModel : ModelAbstractBase
	{
		private static readonly IPropertyDefinition<BindableCollection<IOutilAideVenteListingItem>>
			ListingItemsProperty =
				Property<ListingOutilsAideVenteModel, BindableCollection<IOutilAideVenteListingItem>>(
					x => x.ListingItems);

		public BindableCollection<IOutilAideVenteListingItem> ListingItems
		{
			get => GetValue(ListingItemsProperty);
			set => SetValue(ListingItemsProperty, value);
		}
	}
}
