/*
 * Holds one browser installed on the workstation, ready for display: its BrowserInfo record, a
 * name, an icon and a flag saying whether an icon is present. Each property reads and writes
 * through a static property definition, built once and shared by every instance, while the values
 * themselves are kept per instance by the base model. Nothing links the four values to one
 * another, so whoever fills the model must keep them consistent.
 */
using System.Windows.Media;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un navigateur internet installé sur le poste.
    /// </summary>
    public class NavigateurModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        private static readonly IPropertyDefinition<BrowserInfo> BrowserInfoProperty = Property<NavigateurModel, BrowserInfo>(x => x.BrowserInfo);

        private static readonly IPropertyDefinition<string> NomProperty = Property<NavigateurModel, string>(x => x.Nom);

        /// <summary>
        /// A stored flag that is not worked out from ImageSource being null, so setting ImageSource
        /// leaves this flag unchanged.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AImageSourceProperty = Property<NavigateurModel, bool>(x => x.AImageSource);

        private static readonly IPropertyDefinition<ImageSource> ImageSourceProperty = Property<NavigateurModel, ImageSource>(x => x.ImageSource);

        #endregion

        #region Propriétés

        /// <summary>
        /// Informations du navigateur
        /// </summary>
        public BrowserInfo BrowserInfo
        {
            get { return this.GetValue(BrowserInfoProperty); }
            set { this.SetValue(BrowserInfoProperty, value); }
        }

        /// <summary>
        /// Nom du navigateur
        /// </summary>
        public string Nom
        {
            get { return this.GetValue(NomProperty); }
            set { this.SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Indique si une icône du navigateur est disponible
        /// </summary>
        public bool AImageSource
        {
            get { return this.GetValue(AImageSourceProperty); }
            set { this.SetValue(AImageSourceProperty, value); }
        }

        /// <summary>
        /// Icône du navigateur
        /// </summary>
        public ImageSource ImageSource
        {
            // The getter returns whatever was last set and does not check it against AImageSource.
            get { return this.GetValue(ImageSourceProperty); }
            set { this.SetValue(ImageSourceProperty, value); }
        }

        #endregion
    }
}
