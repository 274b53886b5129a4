/*
 * Builds TiersBeneficiaireEffectifListView purely from its XAML markup, adding no logic.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Client
{
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour TiersBeneficiaireEffectifListView.xaml
    /// </summary>
    public partial class TiersBeneficiaireEffectifListView : UserControl
    {
        public TiersBeneficiaireEffectifListView()
        {
            // Named XAML elements are usable only after this returns.
            InitializeComponent();
        }
    }
}
