using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion
{
    /// <summary>
    /// Correspond à l'affectation API de TÉlÉfi pour garder une trace de ce qui a été envoyé comme réseau et societe de gestion pour chaque tarif en base de données.
    /// </summary>
    [DataContract]
    public class AffectationApiLog
    {
        /// <summary>
        /// One record per quote, keeping the dealer's inputs and the previous and new network and
        /// managing company. Lists of networks and panels are stored as single strings.
        /// </summary>
        [DataMember]
        public virtual string IdAffectation { get; set; }
        
        [DataMember]
        public virtual int IdTarification { get; set; }
        
        [DataMember]
        public virtual DateTime Date { get; set; }

        [DataMember]
        public virtual string CodeApporteur { get; set; }

        [DataMember]
        public virtual string ReseauxApporteur { get; set; }

        [DataMember]
        public virtual string PanonceauxApporteur { get; set; }

        [DataMember]
        public virtual string CodeMarque { get; set; }

        [DataMember]
        public virtual string LibelleMarque { get; set; }

        [DataMember]
        public virtual string QualiteBien { get; set; }

        [DataMember]
        public virtual string AncienReseau { get; set; }

        [DataMember]
        public virtual string AncienneSocieteGestion { get; set; }

        [DataMember]
        public virtual string NouveauReseau { get; set; }

        [DataMember]
        public virtual string NouvelleSocieteGestion { get; set; }

        /// <summary>
        /// Warning text from the service call, kept next to the result it relates to.
        /// </summary>
        [DataMember]
        public virtual string WarningService { get; set; }
    }
}
