using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées du vendeur de la demande.
    /// </summary>
    public class MetaDonneesVendeur : IMetaDonneesVendeur
    {
        public bool PeutChoisirVendeur { get; set; }
    }
}
