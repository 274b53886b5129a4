/*
 * View model for the Documents screen, registered as a singleton. GetInitialModel asks
 * DocumentsService for the current user's downloadable documents and copies each one into a row
 * with a label and a Url. OuvrirDocument opens a selected row through the operating system. On
 * shutdown it empties the shell's notification and information zones before letting the base class
 * finish.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Caliburn.PresentationFramework.Actions;
using System.ComponentModel;
using System.Diagnostics;
using Pribenia.Telefi.Client.Module.Documents.Resources;
using Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents;
using Pribenia.Telefi.Client.Module.Impression.Services.Impression;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Bo.AideALaVente;

namespace Pribenia.Telefi.Client.Module.Documents.UI.ViewModels.Documents
{
  [InversionOfControlComponent(ComponentLifeCycle.Singleton)]
  public class Document01ViewModel : DocumentViewModelBase<Document01Model>
  {
    #region Propriétés

    /// <summary>
    /// Holds whatever path SetPresenterAppelant last received.
    /// </summary>
    private ViewModelPath ViewModelPathAppelant { get; set; }

    #endregion
    #region Commande

    /// <summary>
    /// Caliburn runs this action asynchronously and blocks user interaction until it returns.
    /// </summary>
    [AsyncAction(BlockInteraction = true)]
    public void OuvrirDocument(DocumentModel docModel)
    {
      // A null row or an empty Url is ignored silently. Otherwise the shell opens the path with
      // its default handler, for example a PDF file in the default viewer. Exceptions from
      // Process.Start are not caught here.
      if (docModel != null && !string.IsNullOrEmpty(docModel.Url))
      {
        // On ouvre le chemin du PDF
        Process.Start(docModel.Url);
      }
    }



    #endregion

    #region Provider

    /// <summary>
    /// Passes every dependency to the base class, which stores them for use here and in subclasses.
    /// </summary>
    public Document01ViewModel(IServiceLocator serviceLocator, IShellViewModel ShellViewModel, ITelefiGlobalContext TelefiContext, IReferentielRepository ReferentielRepository, DocumentsService documentsService
      ) 
      : base(serviceLocator, ShellViewModel, TelefiContext, ReferentielRepository, documentsService)
    {

    }

    #region DocumentViewModelBBase


    public override void Initialize()
    {
      base.Initialize();
      
    }

    #endregion


    public void SetPresenterAppelant(ViewModelPath viewModelPath)
    {
      this.ViewModelPathAppelant = viewModelPath;
    }

    /// <summary>
    /// Empty override: changes to model properties trigger no reaction on this screen.
    /// </summary>
    protected override void OnModelPropertyChanged(Object sender, PropertyChangedEventArgs e)
    {
    }

    protected override void OnShutdown()
    {
      // The three zones are emptied before base.OnShutdown runs, so the shell is cleared before
      // the base shutdown logic executes.
      this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
      this.ShellViewModel.GestionZoneInformationsVideInformations1();
      this.ShellViewModel.GestionZoneInformationsVideInformations2();

      base.OnShutdown();
    }
    protected override Document01Model GetInitialModel()
    {

      // Each DocumentPribenia becomes one DocumentModel carrying its Libelle and Url, in the order
      // the service returns them. For example, three documents give three rows, and an empty list
      // gives an empty collection. ToList runs the query once, before the collection is built.
      return new Document01Model
      {
          ListDocuments = new BindableCollection<DocumentModel>(DocumentsService.GetDocuments().Select(x => new DocumentModel { Libelle = x.Libelle, Url = x.Url}).ToList())
      };
    }
  }
  #endregion
}
