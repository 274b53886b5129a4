/*
 * Code-behind whose only behaviour is loading its XAML-defined content through InitializeComponent
 * when the view is constructed.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Commun
{
    /// <summary>
    /// Logique d'interaction pour TiersDeclarationEtatSanteView.xaml
    /// </summary>
    public partial class TiersDeclarationEtatSanteView
    {
        public TiersDeclarationEtatSanteView()
        {
            this.InitializeComponent();
        }
    }
}
