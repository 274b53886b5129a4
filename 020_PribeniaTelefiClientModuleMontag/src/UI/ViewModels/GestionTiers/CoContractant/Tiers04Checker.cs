/*
 * Decides whether the Tiers04 co-contractant screen takes part in navigation through the dossier,
 * in both directions. When the dossier can use the unified tiers screen, this screen is skipped
 * both forward and backward. Otherwise it is shown only while the co-contractant is active.
 * Tiers05Checker applies the same forward rule, so when moving forward the two screens are shown
 * or skipped together.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None)]
    public class Tiers04Checker : MontageDossierCherckerBase<Tiers04ViewModel>
    {
        public Tiers04Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext) {}

        /// <summary>
        /// The unified-screen check comes first, so an active co-contractant still does not open
        /// this screen when the unified screen is available.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.CoContractant.EstActive;
        }

        /// <summary>
        /// Uses the same rule as the forward case. Unlike Tiers05, going back to this screen does
        /// not depend on an earlier screen having been validated.
        /// </summary>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.CoContractant.EstActive;
        }
    }
}
