/*
 * Abstract base for Documents screens, requiring a model type derived from ModelAbstractBase with
 * a parameterless constructor. It stores the injected shell, context, repository and document
 * service for subclasses to use. It answers the shell's canvas questions with fixed values: a
 * window canvas with the main menu visible and active, the navigation menu and rosace hidden, and
 * no rosace icon market.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Impression.Services.Impression;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents;

namespace Pribenia.Telefi.Client.Module.Documents.UI.ViewModels.Documents
{
  public abstract class DocumentViewModelBase<TModel> : TelefiViewModelBase<TModel>,
    ITelefiCanvasShellView
     where TModel : ModelAbstractBase, new()
  {

    #region Attributs

    protected readonly IReferentielRepository ReferentielRepository = null;

    protected readonly IShellViewModel ShellViewModel = null;

    protected readonly ITelefiGlobalContext TelefiContext = null;
    protected readonly DocumentsService DocumentsService = null;

    #endregion


    #region Constructeur


    /// <summary>
    /// Unlike DocumentsService, this constructor performs no null checks, so a missing dependency
    /// is stored as null and fails only when first used, for example in OnShutdown or
    /// GetInitialModel of Document01ViewModel.
    /// </summary>
    public DocumentViewModelBase(IServiceLocator serviceLocator, IShellViewModel ShellViewModel, ITelefiGlobalContext TelefiContext, IReferentielRepository ReferentielRepository, DocumentsService documentsService)
      : base(serviceLocator)
    {

      this.ShellViewModel = ShellViewModel;
      this.ReferentielRepository = ReferentielRepository;
      this.TelefiContext = TelefiContext;
      this.DocumentsService = documentsService;
    }

    #endregion

    #region Interface ITelefiCanvasShellView

    /// <summary>
    /// The screen is shown in the Fenetre canvas mode.
    /// </summary>
    public TelefiCanvasViewModelType CanvasType
    {
      get { return TelefiCanvasViewModelType.Fenetre; }
    }

    public Boolean IconContextuelEstVisible
    {
      get { return true; }
    }

    public Boolean MenuNavigationEstVisible
    {
      get { return false; }
    }

    public Boolean MenuPrincipalEstActif
    {
      get { return true; }
    }

    public Boolean MenuPrincipalEstVisible
    {
      get { return true; }
    }

    public Boolean MenuRosaceEstVisible
    {
      get { return false; }
    }

    /// <summary>
    /// No market is supplied for the rosace icon.
    /// </summary>
    public IMarche RosaceIconeMarche
    {
      get { return null; }
    }

    #endregion
    
  }
}
