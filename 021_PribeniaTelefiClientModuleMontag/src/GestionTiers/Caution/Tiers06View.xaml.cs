/*
 * Builds the Tiers06View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Caution
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers06View.xaml
    /// </summary>
    public partial class Tiers06View : UserControl
    {
        public Tiers06View()
        {
            // XAML-declared controls exist only after this call returns.
            InitializeComponent();
        }
    }
}
