using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    /// <summary>
    /// Gestionnaire de la ventilation de l'apport.
    /// </summary>
    public interface IGestionnaireVentilationApport
    {
        /// <summary>
        /// Ajustes le montant de l'apport et du depot garantie pour la demande.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="result">Result.</param>
        void AjusteVentilationMontantApport(IDemande demande, PropertyChangerResult result);

        /// <summary>
        /// Estgestionnaire de la ventilation de l'apport pour la demande.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <returns>True s'il gere l'apport pour la demande.</returns>
        bool EstGestionnaireVentilationApportPourDemande(IDemande demande);

        /// <summary>
        /// Repartie le montant d'apport avec le nouveau montant du depot garantie.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="result">Result.</param>
        void RepartieAvecNouveauMontantDepotGarantie(IDemande demande, PropertyChangerResult result);

        /// <summary>
        /// Repartie le montant du depot garantie avec le nouveau montant du premier loyer.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="result">Result.</param>
        void RepartieAvecNouveauMontantPremierLoyer(IDemande demande, PropertyChangerResult result);

        /// <summary>
        /// Ventile le montant de l'apport.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="result">Result.</param>
        void VentileMontantApport(IDemande demande, PropertyChangerResult result);
    }
}
