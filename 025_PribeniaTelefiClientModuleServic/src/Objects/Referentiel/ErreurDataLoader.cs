/*
 * Fetches the error reference list for a culture from the business service and turns each returned
 * error into an IErreur reference object. The overrides supply the base adapter with the data
 * load, the per-item conversion and an empty set of localized property metadata. The service is
 * injected once and shared by every load.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Text;

  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

  using BoApp = Pribenia.Telefi.Bo.Application;

  /// <summary>
  /// The component is registered with the default life cycle and exposed through the
  /// IErreurDataLoader interface.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.DefaultLifeCycle, ComponentServiceType.AutoByInterfaces, new Type[] { typeof(IErreurDataLoader) })]
  public class ErreurDataLoader
    : RefObjectDataLoaderAdapter<string, string, IErreur, BoApp.Erreur>, IErreurDataLoader
  {
    private readonly IServiceMetierTelefi ServiceMetierTelefi = null;

    // The base receives a selector that reads Libelle from each object, and a null service is
    // rejected at construction.
    public ErreurDataLoader(IServiceMetierTelefi serviceMetierTelefi)
      : base((obj) => obj.Libelle)
    {
      if (serviceMetierTelefi == null)
      {
        throw new ArgumentNullException("serviceMetierTelefi");
      }
      this.ServiceMetierTelefi = serviceMetierTelefi;
    }

    protected override IErreur CreateRefObject(BoApp.Erreur dataToAdapt, int indexOfDataToAdapt)
    {
      // CodeErreur is passed as each of the first three arguments, the item's index as the fourth,
      // and every created error is active.
      return new ErreurLocal(
        dataToAdapt.CodeErreur,
        dataToAdapt.CodeErreur,
        dataToAdapt.CodeErreur,
        indexOfDataToAdapt,
        true,
        dataToAdapt.CodeTypeErreur);
    }

    protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
    {
      // An empty sequence means no property is declared as localized.
      yield break;
    }

    protected override IEnumerable<BoApp.Erreur> LoadDatasToAdapt(CultureInfo cultureInfo)
    {
      // The list may be null; the trace code handles that, and null is returned unchanged.
      List<BoApp.Erreur> results = this.ServiceMetierTelefi.ReferentielGetAllErreur(cultureInfo);
      // The detailed listing is built only when trace logging is enabled, so the string work is
      // skipped otherwise.
      if (Logger.IsTraceEnabled)
      {
        // Construction des logs.
        StringBuilder builder = new StringBuilder("Listing des erreurs reçues:");
        builder
          .AppendLine()
          .AppendFormat("\t- Count: '{0}'", results != null ? results.Count.ToString() : "<null>");
        if (results != null)
        {
          builder
            .AppendLine()
            .Append("\tDétails:");
          foreach (BoApp.Erreur unit in results)
          {
            builder
              .AppendLine()
              .AppendFormat("\t\t- CodeErreur: '{0}'", unit.CodeErreur)
              .AppendLine()
              .AppendFormat("\t\t\t- CodeTypeErreur: '{0}'", unit.CodeTypeErreur)
              .AppendLine()
              .AppendFormat("\t\t\t- Libelle: '{0}'", unit.Libelle)
              .AppendLine()
              .AppendFormat("\t\t\t- Commentaire: '{0}'", unit.Commentaire);
          }
        }

        // On log.
        Logger.Trace(builder.ToString());
      }
      return results;
    }
  }
}
