using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// IsReference=true keeps shared TarifList instances as references in the serialized form.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class TarifRechercheResultat : RechercheResultatBase
    {
        /// <summary>
        /// This has no DataMember, so DataContractSerializer leaves the list out of the message.
        /// </summary>
        public List<TarifList> Tarifs
        {
            get;
            set;
        }
    }
}
