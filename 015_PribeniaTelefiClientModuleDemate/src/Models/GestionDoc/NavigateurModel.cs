/*
 * Describes one browser entry for display: its name, its BrowserInfo, an icon, and a flag telling
 * whether an icon is present. The four values are stored independently in the base class store
 * behind static definitions.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System.Windows.Media;

    public class NavigateurModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is static and shared by all instances; only the values are kept per
        /// instance.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AImageSourceProperty = ModelBase.Property<NavigateurModel, bool>(x => x.AImageSource);
        private static readonly IPropertyDefinition<BrowserInfo> BrowserInfoProperty = ModelBase.Property<NavigateurModel, BrowserInfo>(x => x.BrowserInfo);
        private static readonly IPropertyDefinition<ImageSource> ImageSourceProperty = ModelBase.Property<NavigateurModel, ImageSource>(x => x.ImageSource);
        private static readonly IPropertyDefinition<string> NomProperty = ModelBase.Property<NavigateurModel, string>(x => x.Nom);

        /// <summary>
        /// Not derived from ImageSource: assigning or clearing the icon leaves this flag unchanged.
        /// Whoever sets ImageSource must keep both in step, for example by setting this flag to
        /// false when ImageSource stays null.
        /// </summary>
        public bool AImageSource
        {
            get { return GetValue(AImageSourceProperty); }
            set { SetValue(AImageSourceProperty, value); }
        }

        /// <summary>
        /// Navigateur (version + icône)
        /// </summary>
        public BrowserInfo BrowserInfo
        {
            get { return GetValue(BrowserInfoProperty); }
            set { SetValue(BrowserInfoProperty, value); }
        }

        /// <summary>
        /// Icône
        /// </summary>
        public ImageSource ImageSource
        {
            get { return GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Nom du navigateur
        /// </summary>
        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }
    }
}
