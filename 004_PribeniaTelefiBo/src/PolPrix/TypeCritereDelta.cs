using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Classe métier TypeCritereDelta
    /// </summary>
    [DataContract(Namespace = "")]
    public class TypeCritereDelta
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Flag plage de valeur
        /// </summary>
        [DataMember]
        public virtual bool PlageValeur { get; set; }

        /// <summary>
        /// Flag liste de valeur fixe
        /// </summary>
        [DataMember]
        public virtual bool IsListeDeValeurFixe
        {
            // True only for the listed type codes; any other code, including null, returns false.
            // Adding a criterion type with a fixed value list means adding its code here.
            get
            {
                string code = Code;
                // code type critere
                switch (code)
                {
                    case "1":
                    case "2":
                    case "5":
                    case "6":
                    case "14":
                    case "18":
                    case "22":
                    case "25":
                    case "28":
                    case "29":
                        return true;
                }
                return false;
            }
            // Empty setter keeps the derived flag in the data contract; an incoming value is
            // ignored.
            set { }
        }


    }
}
