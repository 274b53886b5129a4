/*
 * Holds a bank record with no behaviour of its own. It has a label, a country code, a comment,
 * account opening and closing dates, an Adresse, the account detail, and the RIB number and type.
 * Nullable dates and numbers let null stand for a value that was not supplied.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    ///     Représente une banque du référentiel Spider Web
    /// </summary>
    public class Banque
    {
        [DataMember]
        public Adresse Adresse { get; set; }

        [DataMember]
        public string CodePays { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public DateTime? DateClotureCompte { get; set; }

        [DataMember]
        public DateTime? DateOuvertureCompte { get; set; }

        [DataMember]
        public DetailCompte DetailCompte { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public int? NumeroRIB { get; set; }

        [DataMember]
        public TypeRIB? Type { get; set; }
    }
}
