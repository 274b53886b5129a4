/*
 * Defines a read-only contract exposing one flag, one integer and three strings per item.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels
{
    public interface IOutilAideVenteListingItem
    {
        bool IsVisible { get; }
        string Name { get; }
        string OpenScreenCommand { get; }
        int Order { get; }
        string Text { get; }
    }
}
