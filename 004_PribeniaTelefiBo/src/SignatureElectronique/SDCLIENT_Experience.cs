using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Objet nécessaire pour l'affichage du support durable (Informations sur l'expérience du client)
    /// </summary>
    public class SDCLIENT_Experience
    {
        /// <summary>
        /// Le client à en cours une mesure d'individualisation du financement
        /// </summary>
        [DataMember]
        public virtual bool Financement { get; set; }

        /// <summary>
        /// Le client à des crédits en cours
        /// </summary>
        [DataMember]
        public virtual bool CreditEnCours { get; set; }

        /// <summary>
        /// Le client à des connaissances en matière de financement
        /// </summary>
        [DataMember]
        public virtual bool Connaissance { get; set; }

        //Nullables
        [DataMember]
        public Nullable<bool> FinancementNullable { get; set; }

        /// <summary>
        /// The Nullable fields are the tri-state versions of the booleans above: null means
        /// unanswered, while the plain bool reads false.
        /// </summary>
        [DataMember]
        public Nullable<bool> CreditEnCoursNullable { get; set; }

        /// <summary>
        /// Without a DataContract on the class, the DataMember attributes are ignored and all
        /// public properties are serialized.
        /// </summary>
        [DataMember]
        public Nullable<bool> ConnaissanceNullable { get; set; }
    }
}
