namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Extranet link. Reseaux is a single string, not a list.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Extranet
    {
        [DataMember]
        public virtual string Code { get; set; }

        [DataMember]
        public virtual string Reseaux { get; set; }

        [DataMember]
        public virtual string SocieteGestion { get; set; }

        [DataMember]
        public virtual string Titre1 { get; set; }

        [DataMember]
        public virtual string Titre2 { get; set; }

        [DataMember]
        public virtual string Url { get; set; }      
    }
}
