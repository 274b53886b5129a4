/*
 * Wraps the business service for document features, created anew on each resolution. GetDocuments
 * returns the downloadable documents for whichever user is current when it is called. A private
 * helper resolves a file path through a caller-supplied function and then opens it through the
 * operating system, logging and rethrowing failures from either step.
 */
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.Impression.Services.Impression
{
  [InversionOfControlComponent(ComponentLifeCycle.Transient)]
  public class DocumentsService
  {
    /// <summary>
    /// One logger named after this class's type, shared by all instances.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IReferentielRepository ReferentielRepository = null;
    private readonly IServiceMetierTelefi ServiceMetier = null;
    private readonly ITelefiGlobalContext TelefiGlobalContext = null;

    /// <summary>
    /// Every dependency is checked, so a service that has been constructed always holds three
    /// non-null references.
    /// </summary>
    public DocumentsService(IServiceMetierTelefi serviceMetier, IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext)
    {
      if (serviceMetier == null)
      {
        throw new ArgumentNullException("serviceMetier");
      }

      if (referentielRepository == null)
      {
        throw new ArgumentNullException("referentielRepository");
      }

      if (telefiGlobalContext == null)
      {
        throw new ArgumentNullException("telefiGlobalContext");
      }

      this.ServiceMetier = serviceMetier;
      this.ReferentielRepository = referentielRepository;
      this.TelefiGlobalContext = telefiGlobalContext;
    }

    public List<DocumentPribenia> GetDocuments()
    {

      // Reads UtilisateurEnCours on each call instead of caching it, so a change of user is
      // reflected on the next request.
      return ServiceMetier.GetDocumentsPribeniaTelechargeable(TelefiGlobalContext.UtilisateurEnCours);
    }

    /// <summary>
    /// Runs in two phases: the delegate computes a path from the business service, and then the
    /// path is opened. Each phase logs a warning and rethrows with throw; so callers get the
    /// original exception and stack trace.
    /// </summary>
    private void OuvreFichier(Func<IServiceMetierTelefi, String> func)
    {
      if (func == null)
      {
        throw new ArgumentNullException("func");
      }

      // Initialised before the first try block so that the second catch block always has a value
      // to log.
      String fullFilePath = String.Empty;
      try
      {
        fullFilePath = func(this.ServiceMetier);
      }
      catch (Exception e)
      {
        // The lambda form lets Common.Logging build the message only when warning logging is
        // enabled.
        Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), e);
        throw;
      }
      try
      {
        // A null or empty path results in nothing being opened and no error being raised.
        if (!String.IsNullOrEmpty(fullFilePath))
        {
          Process.Start(fullFilePath);
        }
      }
      catch (Exception e)
      {
        Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), e);
        throw;
      }
    }
  }
}
