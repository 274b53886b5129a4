using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.RecherchePrixAchat;

/// <summary>
/// Permet d'instancier un objet Element liste outil aide vente.
/// </summary>
[InversionOfControlComponent(componentServiceType: ComponentServiceType.ManagedService, serviceInterface: typeof(IOutilAideVenteListingItem))]
public class RecherchePrixAchatListingItem : IOutilAideVenteListingItem
{
    #region IOutilAideVenteListingItem Members

    /// <summary>
    /// Permet de savoir si l'élément liste outil aide vente doit être affiché.
    /// </summary>
    public bool IsVisible => true;

    /// <summary>
    /// Permet d'obtenir le nom de l'élément liste outil aide vente.
    /// </summary>
    /// <value>Le nom de l'élément liste outil aide vente.</value>
    public string Name => "RecherchePrixAchat";

    /// <summary>
    /// Permet d'obtenir la commande d'initialisation pour l'écran outil aide vente lié à l'élément liste outil aide vente.
    /// </summary>
    /// <value>La commande d'initialisation pour l'écran de l'élément liste outil aide vente.</value>
    public string OpenScreenCommand =>
        "[Event Click] = [Action OpenScreen('OutilsAideVente', 'RecherchePrixAchat', 'RecherchePrixAchat')]";

    /// <summary>
    /// Permet d'obtenir l'ordre d'affichage de l'élément liste outil aide vente.
    /// </summary>
    /// <value>L'ordre d'affichage de l'élément liste outil aide vente.</value>
    public int Order => 6;

    /// <summary>
    /// Permet d'obtenir le libellé de l'élément liste outil aide vente.
    /// </summary>
    /// <value>Le libellé de l'élément liste outil aide vente.</value>
    public string Text => GlobalResources.ListingItemTitleRecherchePrixAchat;

    #endregion IOutilAideVenteListingItem Members
}
