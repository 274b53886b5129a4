/*
 * Decides whether the TransfertDossier01 view may be opened, whether it is reached as the next
 * screen or as the previous one. The base class first takes the GestionnaireAffaire from the
 * navigation context, falling back to the module context. If none is found, it returns false
 * without calling these overrides.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    /// <summary>
    /// Checker de TransfertDossier01ViewModel.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.MultiTypes)]
    public class TransfertDossier01Checker : MontageDossierCherckerBase<TransfertDossier01ViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;
        
        public TransfertDossier01Checker(
            IServiceLocator serviceLocator,
            MontageDossierContext montageDossierContext,
            IReferentielRepository referentielRepository) : base(serviceLocator, montageDossierContext)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }
            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Runs three checks in a fixed order: pricing, then property, then third parties. It
        /// returns false at the first failing check, so the later checks are skipped. It returns
        /// true only when all three pass.
        /// </summary>
        protected bool ContextValide(GestionnaireAffaire gestionnaireAffaire)
        {
            if (!gestionnaireAffaire.GestionValidationEstTarificationValide(true))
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
        /// <summary>
        /// Forward and backward navigation share the same rule, so changing ContextValide affects
        /// both directions.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return ContextValide(gestionnaireAffaire);
        }
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return ContextValide(gestionnaireAffaire);
        }
    }
}
