using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// Gate for the engine-size filter; it applies whenever the request exists.
    /// </summary>
    public class LimiteFiltreParTrancheCylindree : ILimiteFiltre
    {
        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande != null;
        }
    }
}
