namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;

    /// <summary> ViewModel pour l'élément listing des outils d'aide a vente de la calculatrice financiere</summary>
    [InversionOfControlComponent(ComponentServiceType = ComponentServiceType.Self, Implements = typeof(IOutilAideVenteListingItem))]
    public class CalculatriceFinanciereListingItem : IOutilAideVenteListingItem
    {
        /// <summary>
        /// Obtient une valeur indiquant la visibilité
        /// </summary>
        public bool IsVisible => true;

        /// <summary>
        /// Obtient le nom de l'écran
        /// </summary>
        public string Name => "CalculatriceFinanciere";

        /// <summary>
        /// Obtient le code source permettant d'ouvrir l'écran
        /// </summary>
        public string OpenScreenCommand => "[Event Click] = [Action OpenScreen('OutilsAideVente', 'CalculatriceFinanciere', 'CalculatriceFinanciere')]";

        /// <summary> Obtient l'ordre d'affichage de l'élément </summary>       
        public int Order => 8;

        /// <summary>
        /// Obtient le texte de l'élément
        /// </summary>
        public string Text => GlobalResources.ListingItemTitleCalculatriceFinanciere;
    }
}
