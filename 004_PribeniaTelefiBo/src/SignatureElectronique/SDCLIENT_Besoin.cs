using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Objet nécessaire pour l'affichage du support durable (Informations sur le besoin du client)
    /// </summary>
    public class SDCLIENT_Besoin
    {
        /// <summary>
        /// Il s'agit de la 1ère finalité de l'offre
        /// </summary>
        [DataMember]
        public virtual bool EcheanceMensuelle { get; set; }

        /// <summary>
        /// Il s'agit de la 2ème finalité de l'offre
        /// </summary>
        [DataMember]
        public virtual bool Proprietaire { get; set; }

        /// <summary>
        /// Il s'agit de la 3ème finalité de l'offre
        /// </summary>
        [DataMember]
        public virtual bool Conservation { get; set; }

        /// <summary>
        /// Il s'agit de la 4ème finalité de l'offre
        /// </summary>
        [DataMember]
        public virtual bool Renouvelement { get; set; }

        /// <summary>
        /// Il s'agit de la 5ème finalité de l'offre
        /// </summary>
        [DataMember]
        public virtual bool Revente { get; set; }

        //Nullables
        [DataMember]
        public System.Nullable<bool> EcheanceMensuelleNullable { get; set; }

        /// <summary>
        /// Each Nullable mirrors the matching bool above; null means not answered, where the bool
        /// would read false.
        /// </summary>
        [DataMember]
        public System.Nullable<bool> ProprietaireNullable { get; set; }

        [DataMember]
        public System.Nullable<bool> ConservationNullable { get; set; }

        [DataMember]
        public System.Nullable<bool> RenouvelementNullable { get; set; }

        /// <summary>
        /// Without a DataContract on the class, the DataMember attributes do not limit
        /// serialization.
        /// </summary>
        [DataMember]
        public System.Nullable<bool> ReventeNullable { get; set; }
    }
}
