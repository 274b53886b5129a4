/*
 * Describes one expected piece in a file: its id and code, category and type codes, label,
 * agreement label and visibility flag, the tiers role it concerns, a comment, and its current and
 * previous status. The numeric identifiers are nullable, so null means "not supplied" rather than
 * zero.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DebuggerDisplay(
        "GestionDocPieceAttendue[Id={Id} / Code={Code} / Libelle={Libelle} / RoleTiersCode={RoleTiersCode} / Statut={Statut} / TypeACQCode={TypeACQCode}]"
        )]
    [DataContract]
    public class GestionDocPieceAttendue
    {
        #region Juste certains champs peuvent être utiles pour simplifier les traitements

        [DataMember] public int? CategorieACQCode { get; set; }

        [DataMember] public int? Code { get; set; }

        [DataMember] public string Commentaire { get; set; }

        [DataMember] public int? Id { get; set; }

        [DataMember] public string Libelle { get; set; }

        [DataMember] public string LibelleAccord { get; set; }

        [DataMember] public bool EstVisibleAccord { get; set; }

        [DataMember] public string RoleTiersCode { get; set; }

        [DataMember] public string Statut { get; set; }

        /// <summary>
        /// Holds the status that came before Statut; nothing in this class updates it when Statut
        /// changes.
        /// </summary>
        [DataMember] public string StatutPrecedent { get; set; }

        [DataMember] public int? TypeACQCode { get; set; }

        [DataMember]public string TypeDossier { get; set; }

        #endregion
    }
}
