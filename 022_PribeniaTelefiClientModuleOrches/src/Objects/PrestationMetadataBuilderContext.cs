using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Data transfer objetc information utilisé pour la construction des prestations
    /// </summary>
    public class PrestationMetadataBuilderContext
    {
        /// <summary>
        /// Market and origin are the only request data handed to the service builder.
        /// </summary>
        public IMarche Marche { get; set; }

        public IProvenance Provenance { get; set; }
    }
}
