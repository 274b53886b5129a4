/*
 * Holds metadata for a received supporting piece: internal id, family, category, piece type, tiers
 * number, file name, comments and motivation. Its status is kept twice, as the serialized string
 * Statut and as StatutEnum. StatutEnum has no DataMember, so it is not serialized, and nothing
 * here keeps the two in step.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract(Namespace = "")]
    [Obsolete(
        "[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...", false)]
    public class MetaPieceJustificativeReceptionnee
    {
        /// <summary>
        /// Aucun is 0, the enum default, so an unset StatutEnum reads as Aucun; the other values
        /// run from 1 to 7.
        /// </summary>
        public enum StatutPiecejustificativeReceptionnee
        {
            ATraiter = 1,
            Conforme = 2,
            NonConforme = 3,
            Valide = 4,
            NonValide = 5,
            Refuse = 6,
            Autre = 7,
            Aucun = 0,
        }

        [DataMember]
        public int IdInterne { get; set; }

        [DataMember]
        public string Famille { get; set; }

        [DataMember]
        public string Categorie { get; set; }

        [DataMember]
        public string TypeDePiece { get; set; }

        [DataMember]
        public int Tiers { get; set; }

        [DataMember]
        public string Statut { get; set; }


        [DataMember]
        public string NomFichier { get; set; }

        [DataMember]
        public string Commentaires { get; set; }


        [DataMember]
        public string Motivation { get; set; }

        public StatutPiecejustificativeReceptionnee StatutEnum { get; set; }
    }
}
