/*
 * Checks that the financing duration stored in the request's price-policy metadata does not exceed
 * a maximum derived from the applied limit conditions, and reports the TEL_012 error otherwise.
 * The maximum is the limit's DureeMaxi, lowered to the span left before the limit's
 * end-of-contract age when the asset is younger than that age. EstApplicable, EstValide and
 * GetFormatArgs each recompute this maximum through GetDureeMaxi, so they always agree on it.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Bo.PolPrix;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
  /// <summary>
  /// Registered as a transient IRegleMetier, so each resolution yields a fresh rule instance.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class DureeFinancementInferieurOuEgalADureMaxiLimite : LimiteVerificationBase
  {
    public DureeFinancementInferieurOuEgalADureMaxiLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_012, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The rule is skipped when no maximum can be derived, or when DureeContext is zero or
      // negative, so an unset duration is never flagged.
      return this.GetDureeMaxi(demande, limiteUtilisee).HasValue && demande.MetaDonneesPolitiquePrix.DureeContext > 0;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // If GetDureeMaxi yields null, 999 becomes the bound. The comparison below is inclusive, so
      // a duration equal to the maximum passes.
      var dureeMaxi = this.GetDureeMaxi(demande, limiteUtilisee) ?? 999;

      return demande.MetaDonneesPolitiquePrix.DureeContext <= dureeMaxi;
    }

    private int? GetDureeMaxi(IDemande demande, LimiteConditions limite)
    {
      int? dureeMaxiLimite = limite.DureeMaxi;

      // This is the span left before the end-of-contract age. It is null when that age is missing
      // or not above the asset's age; for example, AgeFinContrat 72 and AgeBien 24 give 48.
      int? dureeRestanteContrat = limite.AgeFinContrat > demande.Bien.AgeBien
          ? (int?)(limite.AgeFinContrat.Value - demande.Bien.AgeBien)
          : null;

      int? dureeMaxi = dureeMaxiLimite;
      // The remaining span can only lower an existing DureeMaxi: DureeMaxi 60 with 48 remaining
      // gives 48. A null DureeMaxi stays null even when a span exists, which makes the rule not
      // applicable.
      if (dureeMaxiLimite.HasValue && dureeRestanteContrat.HasValue)
      {
        dureeMaxi = Math.Min(dureeMaxiLimite.Value, dureeRestanteContrat.Value);
      }

      return dureeMaxi;
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The error message receives the same derived maximum that the check used.
      return new object[] { this.GetDureeMaxi(demande, limiteUtilisee) };
    }
  }
}
