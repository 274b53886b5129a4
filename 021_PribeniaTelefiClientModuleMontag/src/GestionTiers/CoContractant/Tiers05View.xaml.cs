namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.CoContractant
{
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Logique d'interaction pour Tiers05View.xaml
    /// </summary>
    public partial class Tiers05View : UserControl
    {
        public Tiers05View()
        {
            // Must run first, because the KeyDown handler reads RadComboBoxVilleNaissance.
            InitializeComponent();
        }

        /// <summary>
        /// Any key typed into the birth-city box drops the current selection, so edited text is
        /// never left paired with the previously chosen city. The null check skips setting a
        /// selection that is already empty.
        /// </summary>
        private void RadComboBoxVilleNaissance_KeyDown(object sender, KeyEventArgs e)
        {
            // On reinitialise la propriété "SelectedItem" si elle ne vaut pas null.
            if (this.RadComboBoxVilleNaissance.SelectedItem != null)
            {
                this.RadComboBoxVilleNaissance.SelectedItem = null;
            }
        }
    }
}
