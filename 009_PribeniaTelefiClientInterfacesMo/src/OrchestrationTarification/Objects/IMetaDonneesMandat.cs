using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Méatadonnées liées aux mandats
    /// </summary>
    public interface IMetaDonneesMandat
    {
        /// <summary>
        /// Obtient la liste des mandats
        /// </summary>
        IList<Mandat> ListeMandats { get; set; }
    }
}
