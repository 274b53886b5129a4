/*
 * Holds the selected management company and whether it was forced. ASocieteGestion is derived by
 * testing SocieteGestion against null on each read.
 */
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesSocieteGestion[ASocieteGestion='{ASocieteGestion}' / SocieteGestion='{SocieteGestion}'")]
    public class MetaDonneesSocieteGestion : IMetaDonneesSocieteGestion
    {
        public bool ASocieteGestion
        {
            get { return SocieteGestion != null; }
        }
        /// <summary>
        /// Stored independently of SocieteGestion; nothing prevents it from being true with no
        /// company set.
        /// </summary>
        public bool EstSocieteGestionForcee { get; set; }

        public ISocieteGestion SocieteGestion { get; set; }
    }
}
