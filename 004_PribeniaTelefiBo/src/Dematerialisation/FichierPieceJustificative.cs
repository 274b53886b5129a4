/*
 * Pairs the raw bytes of a supporting-document file with its file name, plus optional received
 * metadata. Only Data and NomFichier carry DataMember, so the DataContract serializer leaves Meta
 * out.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract(Namespace = "")]
    [Obsolete(
        "[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...", false)]
    public class FichierPieceJustificative
    {
        public FichierPieceJustificative(byte[] data, string nomfichier)
        {
            Data = data;
            NomFichier = nomfichier;
        }

        public FichierPieceJustificative()
        {
        }

        [DataMember]
        public Byte[] Data { get; set; }

        [DataMember]
        public string NomFichier { get; set; }

        public MetaPieceJustificativeReceptionnee Meta { get; set; }
    }
}
