/*
 * Builds the Tiers13View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers13View.xaml
    /// </summary>
    public partial class Tiers13View : UserControl
    {
        public Tiers13View()
        {
            // Loads the XAML content and named elements into this instance.
            InitializeComponent();
        }
    }
}
