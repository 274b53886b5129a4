/*
 * Builds the Tiers03View control purely from its XAML markup.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers03View.xaml
    /// </summary>
    public partial class Tiers03View : UserControl
    {
        public Tiers03View()
        {
            // Loads the XAML content and named elements into this instance.
            InitializeComponent();
        }
    }
}
