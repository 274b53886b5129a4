/*
 * Fetches market rates from the business service for a culture and wraps each one as a reference
 * object keyed by its market code, which the constructor passes to the base adapter as the key
 * selector.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using Pribenia.Telefi.Bo.PolPrix;
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AssociedService, typeof(ITauxMarcheDataLoader))]
  public class TauxMarcheDataLoader : RefObjectDataLoaderAdapter<string, double, ITauxMarche, TauxMarche>, ITauxMarcheDataLoader
  {
    private readonly IServiceMetierTelefi ServiceMetierTelefi;

    public TauxMarcheDataLoader(IServiceMetierTelefi serviceMetierTelefi)
      : base(c => c.CodeMarche)
    {
      // Rejecting a null service here means a missing dependency fails at construction rather than
      // later inside LoadDatasToAdapt.
      if (serviceMetierTelefi == null)
        throw new ArgumentNullException("serviceMetierTelefi");

      ServiceMetierTelefi = serviceMetierTelefi;
    }

    protected override ITauxMarche CreateRefObject(TauxMarche dataToAdapt, int indexOfDataToAdapt)
    {
      // The market code is used as both code and label code, the item's position becomes its
      // order, and every rate is created active.
      return new TauxMarcheLocal(dataToAdapt.CodeMarche, dataToAdapt.Taux, dataToAdapt.CodeMarche, indexOfDataToAdapt, true);
    }

    protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
    {
      // An empty sequence means no property of a rate gets localized metadata.
      yield break;
    }

    protected override IEnumerable<TauxMarche> LoadDatasToAdapt(CultureInfo cultureInfo)
    {
      return ServiceMetierTelefi.ReferentielGetAllTauxMarche(cultureInfo);
    }
  }
}
