/*
 * Another CodeLibelle subtype with no added members, in the empty XML namespace.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class TypeStructure : CodeLibelle
    {
        public TypeStructure() : base() { }
    }
}
