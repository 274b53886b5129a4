/*
 * A serializable record of a past tarification, tied to a person and a manager login. It carries
 * the affaire number, the client's name and city, brand and model labels, the rent start date and
 * the status text, plus the apporteur as a Concession from the commercial-network namespace.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System;
    using System.Runtime.Serialization;

    using Pribenia.Telefi.Bo.ReseauCommercial;

    [DataContract(Namespace = "")]
    public class AnterioriteTiersGestionnaire
    {
        [DataMember]
        public virtual long IdTarification { get; set; }

        [DataMember]
        public virtual string NumeroAffaire { get; set; }

        [DataMember]
        public virtual string Nom { get; set; }

        [DataMember]
        public virtual string Prenom { get; set; }

        /// <summary>
        /// Apporteur is the only property here that is not virtual, so unlike the others, a
        /// subclass cannot override it.
        /// </summary>
        [DataMember]
        public Concession Apporteur { get; set; }

        [DataMember]
        public virtual string LoginGestionnaire { get; set; }

        [DataMember]
        public virtual string LibelleVilleClient { get; set; }

        [DataMember]
        public virtual string LibelleMarque { get; set; }

        [DataMember]
        public virtual string LibelleModele { get; set; }

        /// <summary>
        /// This date is not nullable, so it defaults to DateTime.MinValue when no value is set.
        /// </summary>
        [DataMember]
        public virtual DateTime DateMiseEnLoyer { get; set; }

        [DataMember]
        public virtual string StatutTarification { get; set; }
    }
}
