namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;

    /// <summary> ViewModel pour l'élément listing des outils d'aide a vente assurance anti décote</summary>
    [InversionOfControlComponent(ComponentServiceType = ComponentServiceType.Self, Implements = typeof(IOutilAideVenteListingItem))]
    public class AssuranceAntiDecoteListingItem : IOutilAideVenteListingItem
    {
        /// <summary>
        /// Obtient une valeur indiquant la visibilité
        /// </summary>
        public bool IsVisible => true;

        /// <summary>
        /// Obtient le nom de l'écran
        /// </summary>
        public string Name => "AssuranceAntiDecote";

        /// <summary>
        /// Obtient le code source permettant d'ouvrir l'écran
        /// </summary>
        public string OpenScreenCommand => "[Event Click] = [Action OpenScreen('OutilsAideVente', 'AssuranceAntiDecote', 'AssuranceAntiDecote')]";

        /// <summary> Obtient l'ordre d'affichage de l'élément </summary>       
        public int Order => 1;

        /// <summary>
        /// Obtient le texte de l'élément
        /// </summary>
        public string Text => GlobalResources.ListingItemTitleAssuranceAntiDecote;
    }
}
