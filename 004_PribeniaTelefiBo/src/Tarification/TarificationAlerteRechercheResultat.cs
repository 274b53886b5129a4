/*
 * Result container for tarification alert searches, inheriting everything from its generic base.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
	[DataContract(IsReference = true, Namespace = "")]
	public class TarificationAlerteRechercheResultat : RechercheResultatBase<TarificationAlerte>
	{
	}
}
