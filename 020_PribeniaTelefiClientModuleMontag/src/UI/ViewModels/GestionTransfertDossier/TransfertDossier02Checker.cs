/*
 * Decides whether the second transfer screen's view model opens during screen navigation. Moving
 * forward, it opens only when the business case passes the tariff, asset, third-party and
 * Transfert01 screen validations; moving backward, the check always reports false. The constructor
 * rejects null dependencies and keeps them in protected fields that derived classes can reach.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using GestionValidationEcrans = Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    [InversionOfControlComponent(ComponentLifeCycle.ContextDependent)]
    public class TransfertDossier02Checker : MontageDossierCherckerBase<TransfertDossier02ViewModel>
    {
        protected readonly IReferentielRepository ReferentielRepository;
        protected readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Both extra dependencies are checked before either is assigned, so a missing one fails at
        /// construction instead of surfacing later as a null reference in a derived checker.
        /// </summary>
        public TransfertDossier02Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext) : base(serviceLocator, montageDossierContext)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            ReferentielRepository = referentielRepository;
            TelefiGlobalContext = telefiGlobalContext;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so if the tariff is invalid
        /// the asset, third-party and screen checks are never called. Success also requires the
        /// Transfert01 screen to be valid.
        /// </summary>
        protected bool ContextValide(GestionnaireAffaire gestionnaireAffaire)
        {
            // Gestion de la validation de la tarification
            if (!gestionnaireAffaire.GestionValidationEstTarificationValide())
            {
                return false;
            }

            // Gestion de la validation de bien
            if (!gestionnaireAffaire.GestionValidationEstBienValide())
            {
                return false;
            }

            // Gestion de la validation de tiers
            if (!gestionnaireAffaire.GestionValidationEstTiersValide())
            {
                return false;
            }

            // Gestion de la validation des ecrans
            if (!gestionnaireAffaire.GestionValidationEcransEstEcranValide(GestionValidationEcrans.EcranValidateurType.Transfert01))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forward navigation opens this screen exactly when ContextValide holds.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return ContextValide(gestionnaireAffaire);
        }

        /// <summary>
        /// Returns false for every case, so the check never asks for this screen when moving
        /// backward.
        /// </summary>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return false;
        }
    }
}
