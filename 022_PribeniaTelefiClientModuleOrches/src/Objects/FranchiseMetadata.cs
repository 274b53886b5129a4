using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées d'une franchise retournées par TEL.
    /// </summary>
    [DebuggerDisplay("FranchiseMetadata[Code='{Code}' / Libelle='{Libelle}']")]
    public class FranchiseMetadata : CodeLibelleBase<IFranchiseMetadata>, IFranchiseMetadata
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public FranchiseMetadata(string code, string libelle)
            : base(code, libelle)
        {
        }
    }
}
