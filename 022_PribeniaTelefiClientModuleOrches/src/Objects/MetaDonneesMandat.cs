/*
 * Holds the mandates attached to a request as a settable list that is null until assigned.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Mandats attachés à la demande.
    /// </summary>
    public class MetaDonneesMandat : IMetaDonneesMandat
    {
        public IList<Mandat> ListeMandats { get; set; }
    }
}
