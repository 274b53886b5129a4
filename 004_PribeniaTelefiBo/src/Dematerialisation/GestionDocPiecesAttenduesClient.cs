/*
 * Splits a client's expected pieces into four groups, PourContractant, PourCoContractant,
 * PourCaution and PourAffaire, each holding a list. Both counts are computed on every read and
 * marked IgnoreDataMember, so they are never serialized and always reflect the current lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class GestionDocPiecesAttenduesClient
    {
        /// <summary>
        /// Sums the four groups and skips any that are null. For example, PourContractant with 2
        /// pieces, PourCaution with 1 and the others null gives 3; if all four are null the result
        /// is 0.
        /// </summary>
        [IgnoreDataMember]
        public int NbPiecesAttendues
        {
            get
            {
                int nb = 0;
                if (PourContractant != null)
                    nb += PourContractant.NbPiecesAttendues;
                if (PourCoContractant != null)
                    nb += PourCoContractant.NbPiecesAttendues;
                if (PourCaution != null)
                    nb += PourCaution.NbPiecesAttendues;
                if (PourAffaire != null)
                    nb += PourAffaire.NbPiecesAttendues;
                return nb;
            }
        }

        [DataMember]
        public GestionDocPiecesAttenduesClientTiers PourAffaire { get; set; }

        [DataMember]
        public GestionDocPiecesAttenduesClientTiers PourCaution { get; set; }

        [DataMember]
        public GestionDocPiecesAttenduesClientTiers PourCoContractant { get; set; }

        [DataMember]
        public GestionDocPiecesAttenduesClientTiers PourContractant { get; set; }
    }

    [DataContract]
    public class GestionDocPiecesAttenduesClientTiers
    {
        /// <summary>
        /// True only when the list exists and is non-empty, which lets NbPiecesAttendues read Count
        /// without its own null check.
        /// </summary>
        [IgnoreDataMember]
        public bool APiece
        {
            get
            {
                return PiecesAttendues != null
                       && PiecesAttendues.Count > 0;
            }
        }

        [IgnoreDataMember]
        public int NbPiecesAttendues
        {
            get
            {
                return APiece
                          ? PiecesAttendues.Count
                          : 0;
            }
        }

        [DataMember]
        public List<GestionDocPieceAttendue> PiecesAttendues { get; set; }
    }
}
