/*
 * Decides whether the Bien01LoisirViewModel screen is shown during navigation by asking the
 * injected referentiel repository whether the current request's Marche passes Marches.EstLoisirs.
 * The same test answers both the next-screen and previous-screen checks, so the screen is reached
 * from either direction or from neither.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Loisir
{
    /// <summary>
    /// Registered as a singleton, so one instance serves every call; it keeps only the injected
    /// repository and no per-request state.
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Singleton, ComponentServiceType.BaseType)]
    public class Bien01LoisirChecker : MontageDossierCherckerBase<Bien01LoisirViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        public Bien01LoisirChecker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository) : base(serviceLocator, montageDossierContext)
        {
            // Rejecting null here makes construction fail instead of the first navigation check.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            this.ReferentielRepository = referentielRepository;
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // A null gestionnaireAffaire or Demande throws here.
            return this.ReferentielRepository.Marches.EstLoisirs(gestionnaireAffaire.Demande.Marche);
        }
    }
}
