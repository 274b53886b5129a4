/*
 * Serialized derogation to the production-assignment rules for one apporteur. It is numbered by
 * NumeroDerogation and narrowed by marque, state of the good, région and secteur over a validity
 * period.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ExceptionAffectationProduction
    {
        [DataMember]
        public virtual PairIdComponent Id { get; set; }

        [DataMember]
        public string CodeApporteur { get; set; }

        [DataMember]
        public int NumeroDerogation { get; set; }

        [DataMember]
        public string CodeMarque { get; set; }

        [DataMember]
        public string EtatBien { get; set; }

        [DataMember]
        public string CodeRegion { get; set; }

        [DataMember]
        public string CodeSecteur { get; set; }

        /// <summary>
        /// Both validity dates are non-nullable, so each exception carries an explicit start and
        /// end.
        /// </summary>
        [DataMember]
        public DateTime DateDebutValidite { get; set; }

        [DataMember]
        public DateTime DateFinValidite { get; set; }
    }
}
