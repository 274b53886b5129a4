namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Logique d'interaction pour Tiers02View.xaml
    /// </summary>
    public partial class Tiers02View : UserControl
    {
        public Tiers02View()
        {
            // Must run first, because both KeyDown handlers read combo boxes created from the
            // XAML.
            InitializeComponent();
        }

        /// <summary>
        /// Typing in the manager's birth-city box clears its selection. This handler is independent
        /// of the client's birth-city box below.
        /// </summary>
        private void RadComboBoxVilleNaissanceDirigeant_KeyDown(object sender, KeyEventArgs e)
        {
            // On reinitialise la propriété "SelectedItem" si elle ne vaut pas null.
            if (this.RadComboBoxVilleNaissanceDirigeant.SelectedItem != null)
            {
                this.RadComboBoxVilleNaissanceDirigeant.SelectedItem = null;
            }
        }

        /// <summary>
        /// Typing in the client's birth-city box clears its selected city. The null check skips a
        /// redundant assignment.
        /// </summary>
        private void RadComboBoxVilleNaissance_KeyDown(object sender, KeyEventArgs e)
        {
            // On réinitialise la propriété "SelectedItem" si elle ne vaut pas null.
            if (this.RadComboBoxVilleNaissance.SelectedItem != null)
            {
                this.RadComboBoxVilleNaissance.SelectedItem = null;
            }
        }
    }
}
