/*
 * Binds the Tiers01Model screen model to the contractant of a demande through TiersViewModelBase.
 * The screen identifies itself to screen validation as Tiers01 and declares that it handles part 1
 * of the tiers but not part 2. ExtractTiersEtReferentielTiers hands the base the contractant and
 * its referential, and GetMapping yields the pairs linking each model property to a path in the
 * demande. Most of these paths lie under Contractant, and the last one points at a flag on the
 * demande itself.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
  using System.Collections.Generic;
  using Pribenia.Telefi.Client.Infrastructure.Converter;
  using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
  using Pribenia.Telefi.Client.Interfaces.Infrastructure;
  using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
  using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
  using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services;
  using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;

  using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

  [InversionOfControlComponent(ComponentLifeCycle.Transient)]
  public class Tiers01ViewModel : TiersViewModelBase<Tiers01Model>
  {
    /// <summary>
    /// Forwards every dependency unchanged and in the same order to the base; this class keeps no
    /// state of its own.
    /// </summary>
    public Tiers01ViewModel(
      ITelefiGlobalContext telefiGlobalContext,
      ITelefiGeneralRescueProvider generalRescueProvider,
      IReferentielRepository referentielRepository,
      IShellViewModel shellviewModel,
      MontageDossierContext montageDossierContext,
      ConverterServices converterServices,
      MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
      IApplicationDateTime applicationDateTime)
      : base(
        telefiGlobalContext,
        generalRescueProvider,
        referentielRepository,
        shellviewModel,
        montageDossierContext,
        converterServices,
        montageDossierViewModelCustomShutdown,
        applicationDateTime)
    {
    }

    /// <summary>
    /// Tiers02Checker and Tiers03Checker look up this same Tiers01 key through
    /// GestionValidationEcransEstEcranValide to decide whether later screens may be reopened
    /// backward.
    /// </summary>
    protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers01;

    /// <summary>
    /// Together with GereTiersPartie2 below (true here, false there), this tells the base that this
    /// screen covers only part 1 of the tiers.
    /// </summary>
    protected override bool GereTiersPartie1 => true;

    protected override bool GereTiersPartie2 => false;

    /// <summary>
    /// The tiers is the demande's Contractant and the referential is ReferentielContractant from
    /// ReferentielDemande. Every mapping in GetMapping also targets Contractant, so changing the
    /// source here without changing those mappings would make them disagree.
    /// </summary>
    protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
    {
      tiers = demande.Contractant;
      referentielTiers = demande.ReferentielDemande.ReferentielContractant;
    }

    /// <summary>
    /// An iterator, so mappings are built only when the caller enumerates and are rebuilt on each
    /// enumeration. Each MapProperty pairs a model selector with a demande path; paths ending in
    /// .Code map a referenced item's code rather than the item itself.
    /// </summary>
    protected override IEnumerable<PropertyMapping> GetMapping()
    {
      yield return this.MapProperty(
        m => m.AdresseNumeroRue,
        d => d.Contractant.Adresse.NumeroRue);

      yield return this.MapProperty(
        m => m.AdresseAdresse1,
        d => d.Contractant.Adresse.Adresse1);

      yield return
        this.MapProperty(
          m => m.AdresseComplementAdresse,
          d => d.Contractant.Adresse.ComplementAdresse);

      yield return this.MapProperty(
        m => m.AdressePaysCode,
        d => d.Contractant.Adresse.Pays.Code);

      yield return this.MapProperty(
        m => m.AdresseVilleCode,
        d => d.Contractant.Adresse.Ville.Code);

      // The typed values VilleSaisie and CodePostalSaisi are mapped separately from Ville.Code, so
      // both the chosen city code and the free-entry fields travel between model and demande.
      yield return this.MapProperty(
        m => m.AdresseVilleSaisie,
        d => d.Contractant.Adresse.VilleSaisie);

      yield return
        this.MapProperty(
          m => m.AdresseCodePostalSaisi,
          d => d.Contractant.Adresse.CodePostalSaisi);

      yield return
        this.MapProperty(
          m => m.AdressePaysResidenceFiscaleCode,
          d => d.Contractant.Adresse.PaysResidenceFiscale.Code);

      yield return this.MapProperty(m => m.CiviliteCode, d => d.Contractant.Civilite.Code);
      // Several model names differ from their demande targets: EMail to AdresseEmail, NomJF to
      // NomJeuneFille, TelFix to TelFixe, TelMobile to TelPortable, TypeTiersCode to
      // TypeContractant.Code. A rename must update the matching side.
      yield return this.MapProperty(m => m.EMail, d => d.Contractant.AdresseEmail);

      yield return
        this.MapProperty(m => m.FormeJuridiqueCode, d => d.Contractant.FormeJuridique.Code);

      yield return this.MapProperty(m => m.Nom, d => d.Contractant.Nom);
      yield return this.MapProperty(m => m.NomJF, d => d.Contractant.NomJeuneFille);
      yield return this.MapProperty(m => m.Prenom, d => d.Contractant.Prenom);
      yield return this.MapProperty(m => m.RaisonSociale, d => d.Contractant.RaisonSociale);

      yield return
        this.MapProperty(m => m.PaysImmatriculationCode, d => d.Contractant.PaysImmatriculation.Code);

      yield return this.MapProperty(m => m.SIRENCode, d => d.Contractant.SIRENCode);

      yield return this.MapProperty(m => m.SIRENComplement, d => d.Contractant.SIRENComplement);
      yield return this.MapProperty(m => m.CodeAPECode, d => d.Contractant.CodeApe.Code);
      yield return this.MapProperty(m => m.TelFix, d => d.Contractant.TelFixe);
      yield return this.MapProperty(m => m.TelMobile, d => d.Contractant.TelPortable);
      yield return this.MapProperty(m => m.TypeTiersCode, d => d.Contractant.TypeContractant.Code);
      // This is the only mapping outside Contractant; it reads EstContractantPartage directly on
      // the demande.
      yield return this.MapProperty(m => m.EstContractantPartage, d => d.EstContractantPartage);
    }
  }
}
