namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Logique d'interaction pour TiersBeneficiaireEffectifView.xaml
    /// </summary>
    public partial class TiersBeneficiaireEffectifView : UserControl
    {
        public TiersBeneficiaireEffectifView()
        {
            // Must run first, because the KeyDown handler uses the RadComboBoxVilleNaissance field
            // it creates.
            InitializeComponent();
        }

        /// <summary>
        /// Typing in the birth-city box clears the selected city, so the new text is not kept
        /// alongside a stale choice. The null check avoids assigning when nothing is selected.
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
