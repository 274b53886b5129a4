/*
 * Result of a production-assignment calculation: the chosen réseau and société de gestion codes
 * and the request date, held as a non-nullable DateTime.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class CalculerAffectationProductionResponse
    {
        [DataMember]
        public string CodeReseau { get; set; }

        [DataMember]
        public string CodeSocieteGestion { get; set; }

        [DataMember]
        public DateTime DateDemandeAffectationProduction { get; set; }
    }
}
