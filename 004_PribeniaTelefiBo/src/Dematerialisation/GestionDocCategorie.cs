/*
 * Groups the pieces expected for one document category. The category is identified by an integer
 * Code and a label, with its tiers, its type and whether it is agency-only.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DebuggerDisplay(
        "GestionDocCategorie[Code={Code} / Libelle={Libelle} / NbPiecesAttendues={PiecesAttendues.Count} / NbPiecesOptionnelles={PiecesOptionnelles.Count}]"
        )]
    [DataContract]
    public class GestionDocCategorie
    {
        /// <summary>
        /// Typed as IEnumerable, so callers can only enumerate it, and a lazy sequence may be
        /// re-evaluated on each pass unless it is materialised first.
        /// </summary>
        [DataMember] public IEnumerable<GestionDocPieceAttendue> PiecesAttendues { get; set; }

        #region Juste certains champs peuvent être utiles pour simplifier les traitements

        [DataMember] public int Code { get; set; }

        [DataMember] public bool EstUniquementPourAgence { get; set; }

        [DataMember] public string Libelle { get; set; }

        [DataMember] public string Tiers { get; set; }

        [DataMember] public string Type { get; set; }

        #endregion
    }
}
