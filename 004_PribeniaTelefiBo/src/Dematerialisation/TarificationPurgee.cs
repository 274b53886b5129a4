/*
 * Links a purged tarification id to its deal number; marked Obsolete as a warning only.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [Obsolete(
        "[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...", false)]
    public class TarificationPurgee
    {
        public long IdTarification { get; set; }

        public string NoAffaire { get; set; }
    }
}
