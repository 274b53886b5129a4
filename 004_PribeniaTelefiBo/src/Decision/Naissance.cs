/*
 * Birth details: Insee and postal codes, place name, and a nullable date that serializes as null
 * when unknown.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class Naissance
    {
        [DataMember]
        public string CodeInsee { get; set; }

        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public DateTime? Date { get; set; }

        [DataMember]
        public string Lieu { get; set; }
  }
}
