/*
 * Declares the always-visible sales-aid tool entry for the CalculSoldeCredit screen, registered as
 * one of several transient IOutilAideVenteListingItem implementations.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculSoldeCredit;

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Multi, typeof(IOutilAideVenteListingItem))]
public class CalculSoldeCreditListingItem : IOutilAideVenteListingItem
{
    public bool IsVisible => true;

    public string Name
    {
        get { return "CalculSoldeCredit"; }
    }

    public string OpenScreenCommand
    {
        // Click action string. Its screen-name arguments must match the name that some view-model
        // provider registers for the target screen.
        get { return "[Event Click] = [Action OpenScreen('OutilsAideVente', 'CalculSoldeCredit', 'CalculSoldeCredit')]"; }
    }

    public int Order => 5;

    public string Text
    {
        get { return GlobalResources.ListingItemTitleCalculSoldeCredit; }
    }
}
