using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Représente un Type d'Alerte de Tarification pour le moteur de Tarification
    /// </summary>
    [DebuggerDisplay("TarificationAlerteType[Code={Code} / Libelle={Libelle} / Texte={Texte} / Type={Type}]")]
    [DataContract(Namespace = "")]
    public class TarificationAlerteType
    {
        /// <summary>
        /// Le Code de l'alerte de la Tarification
        /// </summary>
        [DataMember]
        public virtual string Code
        {
            // This code is the key under which the manipulator indexes alerts. It must be non-null
            // for the alert to be stored.
            get;
            set;
        }

        /// <summary>
        /// Le Libelle de l'alerte de la Tarification
        /// </summary>
        [DataMember]
        public virtual string Libelle
        {
            // The label is serialized as a data member along with the other properties.
            get;
            set;
        }

        /// <summary>
        /// Le Texte de l'Alerte de la Tarification
        /// </summary>
        [DataMember]
        public virtual string Texte
        {
            get;
            set;
        }

        /// <summary>
        /// Le Type d'Alerte
        /// </summary>
        [DataMember]
        public virtual EAlerteType Type
        {
            // The alert category uses the EAlerteType enum. It is independent of the Code prefix
            // (FLG_, TXT_, DAT_) used by the manipulator.
            get;
            set;
        }
    }
}
