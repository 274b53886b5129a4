/*
 * Declares the always-visible sales-aid tool entry for the ComparatifComptant screen, registered
 * as one of several transient IOutilAideVenteListingItem implementations.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifComptant;

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Multi, typeof(IOutilAideVenteListingItem))]
public class ComparatifComptantListingItem : IOutilAideVenteListingItem
{
    public bool IsVisible => true;

    public string Name
    {
        get { return "ComparatifComptant"; }
    }

    public string OpenScreenCommand
    {
        // The last two arguments match the 'ComparatifComptant' name that
        // ComparatifComptantViewModelProviderStatic registers, so renaming one means renaming the
        // other.
        get { return "[Event Click] = [Action OpenScreen('OutilsAideVente', 'ComparatifComptant', 'ComparatifComptant')]"; }
    }

    public int Order => 4;

    public string Text
    {
        get { return GlobalResources.ListingItemTitleComparatifComptant; }
    }
}
