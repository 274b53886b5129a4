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
        /// Retourne ou stocke la liste des tarifs.
        /// </summary>
        [DataMember]
        public List<TarifList> Tarifs
        {
            get;
            set;
        }
    }
}
