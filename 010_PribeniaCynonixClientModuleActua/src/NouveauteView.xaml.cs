using System.Windows.Controls;

namespace Pribenia.Cynonix.Client.Module.Actualite.UI.Views.Nouveaute
{
    /// <summary>
    /// Nouveauté view
    /// </summary>
    public partial class NouveauteView : UserControl
    {
        /// <summary>
        /// Constructeur d'une instance d'un <see cref="NouveauteView"/>
        /// </summary>
        public NouveauteView()
        {
            // Loads the markup and sets the root name, so it must run before anything uses them.
            this.InitializeComponent();
        }
    }
}
