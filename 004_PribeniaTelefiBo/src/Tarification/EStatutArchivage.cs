/*
 * Archiving status exchanged through a data contract as the codes AUCUN, EN_COURS, OK, KO and
 * ARCHIVE_OSCAR; the uppercase names below only alias these five values.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract]
    public enum EStatutArchivage
    {
        [EnumMember(Value = "AUCUN")]
        Aucun = 0,

        [EnumMember(Value = "EN_COURS")]
        EnCours = 1,

        [EnumMember(Value = "OK")]
        Ok = 2,

        [EnumMember(Value = "KO")]
        Ko = 3,

        [EnumMember(Value = "ARCHIVE_OSCAR")]
        ArchiveOscar = 4,

        // Noms employés par les modules clients ; un archivage rejeté est KO.
        AUCUN = Aucun,
        ENCOURS = EnCours,
        OK = Ok,
        KO = Ko,
        /// <summary>
        /// REJETE has the value of Ko, so a rejected archiving cannot be told apart from KO.
        /// </summary>
        REJETE = Ko,
        ARCHIVEOSCAR = ArchiveOscar,
    }
}
