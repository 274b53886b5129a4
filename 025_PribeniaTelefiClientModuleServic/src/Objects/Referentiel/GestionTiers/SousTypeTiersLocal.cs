using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Sous type de tiers.
	/// </summary>
	public class SousTypeTiersLocal : RefObjectBase<string, string, ISousTypeTiers>, ISousTypeTiers
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="code">Le code de l'élément.</param>
		/// <param name="value">La valeur de l'élément.</param>
		/// <param name="stringCode">Le code traduit pour l'élément.</param>
		/// <param name="order">L'ordre de l'élément.</param>
		/// <param name="active">Si l'élément est actif.</param>
		public SousTypeTiersLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Alias pour .Text.
		/// </summary>
		public string Libelle
		{
			// This mirrors TypeTiersLocal.Libelle: it is a read-only view of Text, with no
			// separate state.
			get
			{
				// Returns the possibly localized Text, so the value depends on the culture the
				// loader used.
				return Text;
			}
		}
	}
}
