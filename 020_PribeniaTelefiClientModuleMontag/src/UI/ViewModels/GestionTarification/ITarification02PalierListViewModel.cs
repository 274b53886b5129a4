namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    using System.Collections.Generic;
    using Objects = Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

    /// <summary>
    /// Le sous-viewmodel de liste de paliers.
    /// </summary>
    /// <seealso cref="Tarification02ViewModel"/>
    public interface ITarification02PalierListViewModel
    {
        /// <summary>
        /// Raffraichir les paliers.
        /// </summary>
        /// <param name="paliers">Les paliers à rafraichir.</param>
        void RafraichirPaliers(IList<Objects.IPalier> paliers);
    }
}
