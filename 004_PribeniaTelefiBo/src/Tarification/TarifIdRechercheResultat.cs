/*
 * Empty subclass that fixes the search result base to long values.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
	public class TarifIdRechercheResultat : RechercheResultatBase<long>
	{
	}
}
