using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Localisation
{
    /// <summary>
    /// Représente un lieu d'immatriculation
    /// </summary>
    [DataContract(Namespace = "")]
    public class VilleRCS : CodeLibelle
    {
    }
}
