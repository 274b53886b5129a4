using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées d'une garantie retournées par TEL.
    /// </summary>
    [DebuggerDisplay("GarantieMetadata[Code='{Code}' / Libelle='{Libelle}']")]
    public class GarantieMetadata : CodeLibelleBase<IGarantieMetadata>, IGarantieMetadata
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public GarantieMetadata(string code, string libelle)
            : base(code, libelle)
        {
        }
    }
}
