namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    using Objects = Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

    /// <summary>
    /// Le sous-viewmodel de gestion de listes de prestations.
    /// </summary>
    /// <seealso cref="Tarification02ViewModel"/>
    public interface ITarification02PrestationListViewModel
    {
        /// <summary>
        /// Rafraichir les prestations dans l'interface.
        /// </summary>
        /// <param name="demande">Le DTO de demande.</param>
        void RafraichirPrestations(Objects.IDemande demande);
    }
}
