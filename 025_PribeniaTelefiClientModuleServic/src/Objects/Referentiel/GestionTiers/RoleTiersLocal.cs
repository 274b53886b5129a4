using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Rôle de tiers.
	/// </summary>
	public class RoleTiersLocal : RefObjectBase<string, string, IRoleTiers>, IRoleTiers
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="code">Le code de l'élément.</param>
		/// <param name="value">La valeur de l'élément.</param>
		/// <param name="stringCode">Le code traduit pour l'élément.</param>
		/// <param name="order">L'ordre de l'élément.</param>
		/// <param name="active">Si l'élément est actif.</param>
		public RoleTiersLocal(string code, string value, string stringCode, long order, bool active)
			: base(code, value, stringCode, order, active)
		{
		}

		/// <summary>
		/// Alias pour .Text.
		/// </summary>
		public string Libelle
		{
			// Read-only alias over Text, the same pattern as the other Local classes.
			get
			{
				// Returns the base Text unchanged, so any localization applied to Text also shows
				// here.
				return Text;
			}
		}
	}
}
