using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// Gate for the age-band filter; it applies whenever the request exists.
    /// </summary>
    public class LimiteFiltreParTrancheAgeBien : ILimiteFiltre
    {
        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande != null;
        }
    }
}
