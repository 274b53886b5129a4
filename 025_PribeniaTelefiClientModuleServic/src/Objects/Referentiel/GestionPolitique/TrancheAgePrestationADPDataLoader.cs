namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using Pribenia.Telefi.Bo.Tiers;
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

  /// <summary>
  /// Loader de tranches d'age pour prestations ADP.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AssociedService, typeof(ITrancheAgePrestationADPDataLoader))]
  public class TrancheAgePrestationADPDataLoader : RefObjectDataLoaderAdapter<string, string, ITrancheAgePrestationADP, TrancheAgeMarche>, ITrancheAgePrestationADPDataLoader
  {
    /// <summary>
    /// Le service métier telefi.
    /// </summary>
    private readonly IServiceMetierTelefi ServiceMetierTelefi;

    /// <summary>
    /// Initializes a new instance of the <see cref="TrancheAgePrestationADPDataLoader" /> class.
    /// </summary>
    /// <param name="serviceMetierTelefi">Le service métier telefi.</param>
    public TrancheAgePrestationADPDataLoader(IServiceMetierTelefi serviceMetierTelefi)
      : base(p => p.Libelle)
    {
      // Checked here so a missing service fails at construction rather than at the first load.
      if (serviceMetierTelefi == null)
        throw new ArgumentNullException("serviceMetierTelefi");

      this.ServiceMetierTelefi = serviceMetierTelefi;
    }

    /// <summary>
    /// Retourne un objet ITrancheAgePrestationADP.
    /// </summary>
    /// <param name="dataToAdapt">The data to adapt.</param>
    /// <param name="indexOfDataToAdapt">Index des données courantes transmises en paramètre</param>
    /// <returns>ITrancheAgePrestationADP.</returns>
    protected override ITrancheAgePrestationADP CreateRefObject(TrancheAgeMarche dataToAdapt, int indexOfDataToAdapt)
    {
      // The bracket code serves as code, value and localization code; the load index becomes the
      // order and every bracket is created active. Market and age bounds are copied as received.
      return new TrancheAgePrestationADPLocal(dataToAdapt.Code, dataToAdapt.Code, dataToAdapt.Code, indexOfDataToAdapt, true, dataToAdapt.CodeMarche, dataToAdapt.AgeMin, dataToAdapt.AgeMax);
    }

    /// <summary>
    /// Retourne un tableau de descriptions de propriété.
    /// </summary>
    /// <returns>The localized property metadatas.</returns>
    protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
    {
      // No localized property metadata, so the sequence is always empty.
      yield break;
    }

    /// <summary>
    /// Effectue les appels nécessaires pour remplir le contexte.
    /// </summary>
    /// <param name="cultureInfo">Info de langue</param>
    /// <returns>IEnumerable&lt;TrancheAgeMarche&gt;.</returns>
    protected override IEnumerable<TrancheAgeMarche> LoadDatasToAdapt(CultureInfo cultureInfo)
    {
      // The culture is passed through to the service, which returns the brackets of every market;
      // filtering by market happens later in the container.
      return this.ServiceMetierTelefi.ReferentielGetAllTrancheAgePrestationADP(cultureInfo);
    }
  }
}
