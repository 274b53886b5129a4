using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Sexe d'une personne
    /// </summary>
    [DataContract(Namespace = "")]
    public enum TypeSexe
    {
    }
}
