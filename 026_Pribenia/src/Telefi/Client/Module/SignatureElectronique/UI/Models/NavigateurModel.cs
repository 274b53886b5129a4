namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models
{
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System.Windows.Media;

    /// <summary>
    /// Représente le modèle du View Model des navigateurs
    /// </summary>
    public class NavigateurModel : ModelAbstractBase
    {
        /// <summary>
        /// Propriété : L'image_source est non nulle
        /// </summary>
        private static readonly IPropertyDefinition<bool> AImageSourceProperty = Property<NavigateurModel, bool>(x => x.AImageSource);

        /// <summary>
        /// Propriété : Informations sur le navigateur
        /// </summary>
        private static readonly IPropertyDefinition<BrowserInfo> BrowserInfoProperty = Property<NavigateurModel, BrowserInfo>(x => x.BrowserInfo);

        /// <summary>
        /// Propriété : L'image_source
        /// </summary>
        private static readonly IPropertyDefinition<ImageSource> ImageSourceProperty = Property<NavigateurModel, ImageSource>(x => x.ImageSource);

        /// <summary>
        /// Propriété : Le nom d'affichage
        /// </summary>
        private static readonly IPropertyDefinition<string> NomProperty = Property<NavigateurModel, string>(x => x.Nom);

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="NavigateurModel"/>
        /// </summary>
        public NavigateurModel()
        {
        }

        /// <summary>
        /// Indique si l'image source est non nulle
        /// </summary>
        public bool AImageSource
        {
            // Values go through the model framework's property store, so bindings are notified of
            // changes.
            get { return GetValue(AImageSourceProperty); }
            set { SetValue(AImageSourceProperty, value); }
        }

        /// <summary>
        /// Valeur associée à la propriété BrowserInfo
        /// </summary>
        public BrowserInfo BrowserInfo
        {
            get { return GetValue(BrowserInfoProperty); }
            set { SetValue(BrowserInfoProperty, value); }
        }

        /// <summary>
        /// Valeur associée à la propriété Image source
        /// </summary>
        public ImageSource ImageSource
        {
            get { return GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Valeur associée à la propriété Nom d'affichage
        /// </summary>
        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }
    }
}
