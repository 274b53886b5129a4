/*
 * Wraps the request's managing service and derives two read-only flags from it: whether one is
 * set, and whether its code is the ADA management code.
 */
using System;
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Service gestionnaire de la demande.
    /// </summary>
    [DebuggerDisplay("MetaDonneesServiceGestionnaire[AServiceGestionnaire='{AServiceGestionnaire}' / ServiceGestionnaire='{ServiceGestionnaire}']")]
    public class MetaDonneesServiceGestionnaire : IMetaDonneesServiceGestionnaire
    {
        /// <summary>
        /// Code du service de gestion ADA.
        /// </summary>
        private const string CodeServiceGestionADA = "ADA";

        public bool AServiceGestionnaire
        {
            get { return ServiceGestionnaire != null; }
        }

        public IServiceGestionnaire ServiceGestionnaire { get; set; }

        public bool EstServiceDeGestionADA
        {
            // The null test runs first, so a missing service gives false instead of reading Code
            // on null; the comparison is ordinal and case-sensitive, so "ada" does not match.
            get { return AServiceGestionnaire && string.Equals(ServiceGestionnaire.Code, CodeServiceGestionADA, StringComparison.Ordinal); }
        }
    }
}
