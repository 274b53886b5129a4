/*
 * Pairs an untaxed fee amount with its fee code, serialized with reference tracking.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(IsReference = true, Namespace = "")]
    public class FraisNonTaxes
    {
        [DataMember]
        public virtual double MontantFrais { get; set; }  //Ne NULL jamais MAJ 13/01/2011

        [DataMember]
	    public virtual string CodeFrais { get; set; }
    }
}
