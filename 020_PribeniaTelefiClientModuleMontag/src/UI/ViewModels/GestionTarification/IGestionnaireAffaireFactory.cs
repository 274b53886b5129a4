using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// Fabrique d'objet servant à la création du gestionnaire d'affaire.
    /// </summary>
    public interface IGestionnaireAffaireFactory
    {
        /// <summary>
        /// Créer un gestionnaire d'affaire.
        /// </summary>
        /// <param name="viewModel">Le viewmodel du Tarification 02.</param>
        /// <returns>
        /// Une nouvelle instance de gestionnaire d'affaire.
        /// </returns>
        IGestionnaireAffaire Create(Tarification02ViewModel viewModel);
    }
}
