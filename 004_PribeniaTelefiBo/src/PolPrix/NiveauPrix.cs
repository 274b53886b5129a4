using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente un niveau de prix
    /// </summary>
    [DataContract(Namespace = "")]
    public class NiveauPrix : CodeLibelle
    {
    }
}
