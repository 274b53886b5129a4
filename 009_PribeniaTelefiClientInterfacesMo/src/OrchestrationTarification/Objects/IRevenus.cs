namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface IRevenus
    /// </summary>
    public interface IRevenus
    {
        /// <summary>
        /// Montant Mensuel des revenus
        /// </summary>
        double? MontantMensuel { get; set; }

        /// <summary>
        /// Nombre de mois pour le revenu Annuel
        /// </summary>
        int? NombreMoisPourRevenuAnnuel { get; set; }
    }
}
