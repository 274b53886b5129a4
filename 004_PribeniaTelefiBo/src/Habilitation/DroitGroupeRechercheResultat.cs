/*
 * Result container for DroitGroupe searches, adding nothing to its generic base.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
	[DataContract(IsReference = true, Namespace = "")]
	public class DroitGroupeRechercheResultat : RechercheResultatBase<DroitGroupe>
	{
	}
}
