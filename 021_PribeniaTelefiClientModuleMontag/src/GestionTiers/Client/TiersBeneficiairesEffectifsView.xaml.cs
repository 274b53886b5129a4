/*
 * Builds TiersBeneficiairesEffectifsView purely from its XAML markup, adding no logic.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour TiersBeneficiairesEffectifsView.xaml
    /// </summary>
    public partial class TiersBeneficiairesEffectifsView : UserControl
    {
        public TiersBeneficiairesEffectifsView()
        {
            // Loads the XAML content and named elements into this instance.
            InitializeComponent();
        }
    }
}
