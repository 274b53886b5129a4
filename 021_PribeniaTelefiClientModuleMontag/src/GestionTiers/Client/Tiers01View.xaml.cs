/*
 * Builds the Tiers01View control from its XAML, plus an empty KeyDown handler.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;
    using System.Windows.Input;
    /// <summary>
    /// Logique d'interaction pour Tiers01View.xaml
    /// </summary>
    public partial class Tiers01View : UserControl
    {
        public Tiers01View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs no statements, so it leaves the combo box selection untouched.
        /// </summary>
        private void RadComboBoxVille_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
