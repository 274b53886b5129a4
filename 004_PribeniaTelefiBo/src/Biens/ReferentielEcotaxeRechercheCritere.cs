/*
 * Memberless contract that keeps the default namespace derived from the CLR namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    [DataContract]
    public class ReferentielEcotaxeRechercheCritere
    {
    }
}
