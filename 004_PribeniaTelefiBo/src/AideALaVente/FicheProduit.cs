using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.AideALaVente
{
    /// <summary>
    /// Fiche produit d'une prestation commerciale
    /// </summary>
    [DataContract(Namespace = "")]
    public class FicheProduit
    {
    }
}
