/*
 * Builds the Tiers11View control purely from its XAML markup, nothing more.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.CoContractant
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers11View.xaml
    /// </summary>
    public partial class Tiers11View : UserControl
    {
        public Tiers11View()
        {
            // Loads the XAML content and named elements into this instance.
            InitializeComponent();
        }
    }
}
