using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// The price filter is skipped for a zero or negative TTC purchase price, which leaves all
    /// price bands in play.
    /// </summary>
    public class LimiteFiltreParTrancheMontantPrixAchatTTC : ILimiteFiltre
    {
        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande != null && demande.Bien.MontantPrixAchatTTC > 0;
        }
    }
}
