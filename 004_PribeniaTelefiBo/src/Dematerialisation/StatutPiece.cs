using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    /// <summary>
    /// Etat d'une pièce contractuelle
    /// </summary>
    [DataContract(Namespace = "")]
    public enum StatutPiece
    {
        [EnumMember]
        Manquant,

        [EnumMember]
        Incorrect
    }
}
