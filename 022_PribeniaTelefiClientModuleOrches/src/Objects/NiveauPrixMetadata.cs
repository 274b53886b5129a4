/*
 * Pairs a price-level code with its label, with all storage and behaviour taken from
 * CodeLibelleBase.
 */
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("NiveauPrixMetadata[Code='{Code}' / Libelle='{Libelle}']")]
    public class NiveauPrixMetadata : CodeLibelleBase<INiveauPrixMetadata>, INiveauPrixMetadata
    {
        public NiveauPrixMetadata(string code, string libelle)
            : base(code, libelle)
        {
        }
    }
}
