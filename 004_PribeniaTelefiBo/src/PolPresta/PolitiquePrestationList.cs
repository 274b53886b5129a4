/*
 * Lightweight serializable summary of a policy, covering its identifier, label, Marche, validity
 * and sale-end dates, the two production flags and a count of commercial services. It can be
 * filled through the full constructor or property by property.
 */
using System;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.PolPresta
{
    [DataContract(Namespace = "")]
    public class PolitiquePrestationList
    {
        /// <summary>
        /// Declaring the other constructor removes the implicit parameterless one, so this keeps
        /// new PolitiquePrestationList() and object initializers available.
        /// </summary>
        public PolitiquePrestationList()
        {
        }

        /// <summary>
        /// Each argument is copied to its property in order, and the service count arrives as long
        /// and is narrowed to int.
        /// </summary>
        public PolitiquePrestationList(string idPolitiquePrestation, string libelle, Marche marche, DateTime dateDebutValidite, DateTime? dateFinValidite, DateTime? dateFinCommercialisation, bool aMettreEnProduction, bool enProduction, long nbPrestationsCommerciale)
        {
            IdPolitiquePrestation = idPolitiquePrestation;
            Libelle = libelle;
            Marche = marche;
            DateDebutValidite = dateDebutValidite;
            DateFinValidite = dateFinValidite;
            DateFinCommercialisation = dateFinCommercialisation;
            AMettreEnProduction = aMettreEnProduction;
            EnProduction = enProduction;
            // Without overflow checking, the cast keeps the low 32 bits, so 12L becomes 12, but a
            // count above int.MaxValue wraps to a different value.
            NbPrestationsCommerciale = (int)nbPrestationsCommerciale;
        }

        [DataMember]
        public virtual string IdPolitiquePrestation { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual Marche Marche { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual DateTime? DateFinCommercialisation { get; set; }

        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        [DataMember]
        public virtual bool EnProduction { get; set; }

        [DataMember]
        public virtual int NbPrestationsCommerciale { get; set; }
    }
}
