/*
 * Code-behind that loads the view's XAML content, then handles key presses in the two birth-city
 * combo boxes. Any key pressed in either box clears that box's current selection.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Commun
{
    using System.Windows.Input;

    /// <summary>
    /// Logique d'interaction pour TiersCompletView.xaml
    /// </summary>
    public partial class TiersCompletView
    {
        public TiersCompletView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fires on every key, not only text keys; the null check skips the assignment when nothing
        /// is selected.
        /// </summary>
        private void RadComboBoxVilleNaissance_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.RadComboBoxVilleNaissance.SelectedItem != null)
            {
                this.RadComboBoxVilleNaissance.SelectedItem = null;
            }
        }

        private void RadComboBoxVilleNaissanceDirigeant_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.RadComboBoxVilleNaissanceDirigeant.SelectedItem != null)
            {
                this.RadComboBoxVilleNaissanceDirigeant.SelectedItem = null;
            }
        }
    }
}
