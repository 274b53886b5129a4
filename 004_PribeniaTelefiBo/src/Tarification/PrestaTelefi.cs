/*
 * Describes a service attached to a financing: its share, the service itself, computed amounts
 * with and without tax, tax code, instalment range, mandatory/option/promo flags, main service
 * code and guarantee label.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.PolPresta;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    [DebuggerDisplay("PrestaTelefi[CodePrestationPrincipale='{CodePrestationPrincipale}' / isObligatoire='{isObligatoire}' / isOption='{isOption}'")]
    public class PrestaTelefi
    {
        [DataMember]
        public double Quotite { get; set; }

        [DataMember]
        public PrestationLight Prestation { get; set; }

        [DataMember]
        public double? MontantCalculeTTC { get; set; }

        [DataMember]
        public double? MontantCalculeHT { get; set; }

        [DataMember]
        public string CodeTaxe { get; set; }

        /// <summary>
        /// Nullable bounds, so a service may have no explicit first or last instalment.
        /// </summary>
        [DataMember]
        public int? EcheanceDebut { get; set; }

        [DataMember]
        public int? EcheanceFin { get; set; }

        [DataMember]
        public bool isObligatoire { get; set; }

        [DataMember]
        public bool isOption { get; set; }

        [DataMember]
        public string CodePrestationPrincipale { get; set; }

        [DataMember]
        public string LibelleGarantie { get; set; }

        [DataMember]
        public bool IsPromo { get; set; }
    }
}
