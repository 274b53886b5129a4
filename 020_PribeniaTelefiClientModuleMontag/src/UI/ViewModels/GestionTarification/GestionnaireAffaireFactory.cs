/*
 * Hands back the GestionnaireAffaire already held by a Tarification02ViewModel instead of building
 * a new one, so callers work on that view model's own instance.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Hierarchy, ComponentServiceType.SimpleService)]
    public class GestionnaireAffaireFactory : IGestionnaireAffaireFactory
    {
        public IGestionnaireAffaire Create(Tarification02ViewModel viewModel)
        {
            // A null view model fails at once with ArgumentNullException.
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");

            return viewModel.GestionnaireAffaireInternal;
        }
    }
}
