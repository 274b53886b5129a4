/*
 * Builds the Tiers10View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers10View.xaml
    /// </summary>
    public partial class Tiers10View : UserControl
    {
        public Tiers10View()
        {
            // XAML-declared controls exist only after this call returns.
            InitializeComponent();
        }
    }
}
