/*
 * Builds the Tiers14View control purely from its XAML markup, nothing more.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.CoContractant
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers14View.xaml
    /// </summary>
    public partial class Tiers14View : UserControl
    {
        public Tiers14View()
        {
            // XAML-declared controls exist only after this call returns.
            InitializeComponent();
        }
    }
}
