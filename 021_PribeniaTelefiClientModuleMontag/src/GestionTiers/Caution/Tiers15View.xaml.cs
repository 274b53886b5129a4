/*
 * Builds the Tiers15View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Caution
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers15View.xaml
    /// </summary>
    public partial class Tiers15View : UserControl
    {
        public Tiers15View()
        {
            // XAML-declared controls exist only after this call returns.
            InitializeComponent();
        }
    }
}
