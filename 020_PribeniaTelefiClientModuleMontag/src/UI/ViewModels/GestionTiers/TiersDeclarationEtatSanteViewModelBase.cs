/*
 * Abstract base for view models whose model derives from TiersModelBase and can be created with
 * new(); it forwards all seven dependencies unchanged to MontageDossierViewModelBase and keeps its
 * own reference to the global context.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers
{
    public abstract class TiersDeclarationEtatSanteViewModelBase<TModel> : MontageDossierViewModelBase<TModel> where TModel : TiersModelBase, new()
    {
        /// <summary>
        /// Service gérant le context global
        /// </summary>
        private readonly ITelefiGlobalContext _telefiGlobalContext;
        /// <summary>
        /// Gives subclasses read-only access to the context set once in the constructor.
        /// </summary>
        protected ITelefiGlobalContext TelefiGlobalContext
        {
            get { return _telefiGlobalContext; }
        }

        #region constructeur

        public TiersDeclarationEtatSanteViewModelBase(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown ) :
            base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel,
                 montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            // The same instance was just passed to the base constructor, so base and subclass
            // share one context; the field is readonly and never reassigned.
            _telefiGlobalContext = telefiGlobalContext;
        }
        #endregion constructeur
    }
}
