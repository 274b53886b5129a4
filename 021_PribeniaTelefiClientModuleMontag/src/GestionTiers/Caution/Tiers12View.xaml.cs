/*
 * Builds the Tiers12View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Caution
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers12View.xaml
    /// </summary>
    public partial class Tiers12View : UserControl
    {
        public Tiers12View()
        {
            // Loads the XAML content and named elements into this instance.
            InitializeComponent();
        }
    }
}
