/*
 * Holds a button's state for binding: whether it is enabled and visible, its picto code and its
 * text. Each value is stored in the base model through a static property definition.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun
{
	public class EtatBoutonModel : ModelAbstractBase
	{
		/// <summary>
		/// Each definition is created once per type from a property expression; the accessors below
		/// read and write through it, not through backing fields.
		/// </summary>
		private static readonly IPropertyDefinition<bool> EstActifProperty = Property((EtatBoutonModel x) => x.EstActif);

		private static readonly IPropertyDefinition<bool> EstVisibleProperty = Property((EtatBoutonModel x) => x.EstVisible);

		private static readonly IPropertyDefinition<string> PictoCodeProperty = Property((EtatBoutonModel x) => x.PictoCode);

		private static readonly IPropertyDefinition<string> TexteProperty = Property((EtatBoutonModel x) => x.Texte);

		public bool EstActif
		{
			get
			{
				return GetValue(EstActifProperty);
			}
			set
			{
				SetValue(EstActifProperty, value);
			}
		}

		public bool EstVisible
		{
			get
			{
				return GetValue(EstVisibleProperty);
			}
			set
			{
				SetValue(EstVisibleProperty, value);
			}
		}

		public string PictoCode
		{
			get
			{
				return GetValue(PictoCodeProperty);
			}
			set
			{
				SetValue(PictoCodeProperty, value);
			}
		}

		public string Texte
		{
			get
			{
				return GetValue(TexteProperty);
			}
			set
			{
				SetValue(TexteProperty, value);
			}
		}
	}

}
