using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Type de tiers.
	/// </summary>
	public class TypeTiersLocal : RefObjectBase<string, string, ITypeTiers>, ITypeTiers
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="code">Le code de l'élément.</param>
		/// <param name="value">La valeur de l'élément.</param>
		/// <param name="stringCode">Le code traduit pour l'élément.</param>
		/// <param name="order">L'ordre de l'élément.</param>
		/// <param name="active">Si l'élément est actif.</param>
		public TypeTiersLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Alias pour .Text.
		/// </summary>
		public string Libelle
		{
			// Libelle only forwards to Text, so it follows any localization applied to Text;
			// nothing is stored here.
			get
			{
				// Localized text from the base class is returned as is, and nothing is cached on
				// this object.
				return Text;
			}
		}
	}
}
