/*
 * Tells the dossier-assembly navigation whether the Tiers08ViewModel screen should open. Moving
 * forward, it opens unconditionally. Moving back, it opens only when the tarification, bien and
 * tiers validations on the GestionnaireAffaire all pass.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.InformationsFinancieres
{
    /// <summary>
    /// The attribute registers one shared instance as a checker service, so every caller uses the
    /// same object.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Checker)]
    public class Tiers08Checker : MontageDossierCherckerBase<Tiers08ViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        public Tiers08Checker(
            IServiceLocator serviceLocator,
            MontageDossierContext montageDossierContext,
            IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // A missing repository is rejected at construction rather than surfacing later as a
            // null dereference.
            if (referentielRepository == null) { throw new ArgumentNullException("referentielRepository"); }
            ReferentielRepository = referentielRepository;
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // The GestionnaireAffaire state is ignored, so the answer is true in every case.
            return true;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // The checks run in order and stop at the first failure; an invalid tarification
            // returns false without evaluating bien or tiers.
            if (!gestionnaireAffaire.GestionValidationEstTarificationValide())
            {
                return false;
            }

            if (!gestionnaireAffaire.GestionValidationEstBienValide())
            {
                return false;
            }

            if (!gestionnaireAffaire.GestionValidationEstTiersValide())
            {
                return false;
            }

            return true;
        }
    }
}
