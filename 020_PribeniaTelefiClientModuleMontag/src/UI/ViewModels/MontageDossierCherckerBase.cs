using System;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    /// <summary>
    /// Checker de vue du module MontageDossier.
    /// </summary>
    /// <typeparam name="TViewModel">Vues à piloter.</typeparam>
    public abstract class MontageDossierCherckerBase<TViewModel> : ViewModelOpenableCheckerBase<TViewModel> where TViewModel : IViewModel
    {
        /// <summary>
        /// This is the module context injected at construction. It is the fallback whenever the
        /// caller's context cannot supply a case manager.
        /// </summary>
        private readonly MontageDossierContext Context;

        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="montageDossierContext">Le paramètre montageDossierContext.</param>
        /// <param name="serviceLocator">Le paramètre serviceLocator.</param>
        protected MontageDossierCherckerBase(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext) : base(serviceLocator)
        {
            // The context must not be null because GetGestionnaireAffaire relies on it as the
            // fallback source.
            if (montageDossierContext == null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }
            Context = montageDossierContext;
        }

        /// <summary>
        /// A null context, or one that is not a MontageDossierContext, falls back to the injected
        /// context. A matching context supplies its own current case manager, which may itself be
        /// null.
        /// </summary>
        private GestionnaireAffaire GetGestionnaireAffaire(object context)
        {
            MontageDossierContext contexteMontageDossier;
            if (context == null
                || !context.TryCast(out contexteMontageDossier))
            {
                return Context.GestionnaireAffaireEnCours;
            }
            return contexteMontageDossier.GestionnaireAffaireEnCours;
        }

        /// <summary>
        /// Donner le drapeau qui indique si l'on doit ou pas ouvrir cette vue si c'est la suivante.
        /// </summary>
        /// <param name="context">Contexte nécessaire pour les calculs internes.</param>
        protected sealed override bool MustOpenViewModelAsNextScreen(object context)
        {
            // Both directions resolve the case manager the same way, so the abstract overloads
            // never receive null.
            var gestionnaireAffaire = GetGestionnaireAffaire(context);
            if (gestionnaireAffaire == null)
            {
                // With no case manager in progress, the screen is never opened in either
                // direction.
                return false;
            }
            return MustOpenViewModelAsNextScreen(gestionnaireAffaire);
        }

        /// <summary>
        /// Donner le drapeau qui indique si l'on doit ou pas ouvrir cette vue si c'est la suivante.
        /// </summary>
        /// <param name="gestionnaireAffaire">Gestionnaire d'affaire.</param>
        protected abstract bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire);

        /// <summary>
        /// Donner le drapeau qui indique si l'on doit ou pas ouvrir cette vue si c'est la précédente.
        /// </summary>
        /// <param name="context">Contexte nécessaire pour les calculs internes.</param>
        protected sealed override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            var gestionnaireAffaire = GetGestionnaireAffaire(context);
            if (gestionnaireAffaire == null)
            {
                return false;
            }
            return MustOpenViewModelAsPreviousScreen(gestionnaireAffaire);
        }

        /// <summary>
        /// Donner le drapeau qui indique si l'on doit ou pas ouvrir cette vue si c'est la précédente.
        /// </summary>
        /// <param name="gestionnaireAffaire">Gestionnaire d'affaire.</param>
        protected abstract bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire);
    }
}
