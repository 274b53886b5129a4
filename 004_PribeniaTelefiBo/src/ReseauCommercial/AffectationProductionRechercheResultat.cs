/*
 * Typed search result for AffectationProduction; it adds no members to the generic base.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(IsReference = true, Namespace = "")]
    public class AffectationProductionRechercheResultat : RechercheResultatBase<AffectationProduction>
    {
    }
}
