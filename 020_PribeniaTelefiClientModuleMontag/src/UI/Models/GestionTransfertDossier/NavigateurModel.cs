/*
 * Holds one browser entry for display: its BrowserInfo, the image to show, a name and the
 * AImageSource flag. All values live in the base model's property store, not in fields. Instances
 * are gathered in the Navigateurs collection of TransfertDossier02Etape2Model.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
	public class NavigateurModel : ModelAbstractBase
	{
		public bool AImageSource
		{
			get { return GetValue(AImageSourceProperty); }
			set { SetValue(AImageSourceProperty, value); }
		}
		public BrowserInfo BrowserInfo
		{
			get { return GetValue(BrowserInfoProperty); }
			set { SetValue(BrowserInfoProperty, value); }
		}
		public System.Windows.Media.ImageSource ImageSource
		{
			get { return GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}
		public string Nom
		{
			get { return GetValue(NomProperty); }
			set { SetValue(NomProperty, value); }
		}
		/// <summary>
		/// Each definition is built from a lambda naming the property it backs, so a rename keeps
		/// the pairing; the accessors above read and write only through these keys.
		/// </summary>
		private static readonly IPropertyDefinition<bool> AImageSourceProperty = Property<NavigateurModel, bool>(x => x.AImageSource);
		private static readonly IPropertyDefinition<BrowserInfo> BrowserInfoProperty = Property<NavigateurModel, BrowserInfo>(x => x.BrowserInfo);
		private static readonly IPropertyDefinition<System.Windows.Media.ImageSource> ImageSourceProperty = Property<NavigateurModel, System.Windows.Media.ImageSource>(x => x.ImageSource);
		private static readonly IPropertyDefinition<string> NomProperty = Property<NavigateurModel, string>(x => x.Nom);
	}
}
