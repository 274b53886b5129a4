/*
 * Builds the Tiers04View control purely from its XAML markup, nothing more.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.CoContractant
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour Tiers04View.xaml
    /// </summary>
    public partial class Tiers04View : UserControl
    {
        public Tiers04View()
        {
            // XAML-declared controls exist only after this call returns.
            InitializeComponent();
        }
    }
}
