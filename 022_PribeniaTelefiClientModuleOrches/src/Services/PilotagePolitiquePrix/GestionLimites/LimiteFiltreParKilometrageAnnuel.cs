using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    /// <summary>
    /// Gate for the annual-mileage filter; it runs only when the buy-back commitment carries a
    /// forecast mileage.
    /// </summary>
    public class LimiteFiltreParKilometrageAnnuel : ILimiteFiltre
    {
        /// <summary>
        /// False for a null request or a forecast mileage without a value, so the runner skips this
        /// filter.
        /// </summary>
        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande != null && demande.Tarif.EngagementDeReprise.KilometragePrevisionnel.HasValue;
        }
    }
}
