/*
 * Result container for Droit searches; all behaviour comes from its generic base.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(IsReference = true, Namespace = "")]
    public class DroitRechercheResultat : RechercheResultatBase<Droit>
    {
    }
}
