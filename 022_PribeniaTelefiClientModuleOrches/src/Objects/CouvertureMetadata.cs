using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Métadonnées d'une couverture retournées par TEL.
    /// </summary>
    [DebuggerDisplay("CouvertureMetadata[Code='{Code}' / Libelle='{Libelle}']")]
    public class CouvertureMetadata : CodeLibelleBase<ICouvertureMetadata>, ICouvertureMetadata
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public CouvertureMetadata(string code, string libelle)
            : base(code, libelle)
        {
        }
    }
}
