/*
 * Checks that the residual-value rate of the request is at least the limit's TauxVrMin, and raises
 * TEL_020 otherwise. GetTauxReprise picks the rate that applies: the purchase-option rate for
 * engagements classified as without buy-back, the buy-back rate otherwise, each in HT or TTC per
 * the context flag. EstApplicable and EstValide both go through it, and the message shows a value
 * derived from the minimum rate, converted to TTC when computed in HT.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Bo.PolPrix;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
  /// <summary>
  /// Registered as a transient IRegleMetier, giving a fresh instance per resolution.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxRepriseSuperieurOuEgalATauxVrMinLimite : LimiteVerificationBase
  {
    public TauxRepriseSuperieurOuEgalATauxVrMinLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_020, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The rule is skipped when the limit has no minimum or the selected rate is missing, so the
      // choice made in GetTauxReprise also decides applicability.
      var taux = this.GetTauxReprise(demande, estContexteLimiteEnTTC);
      return limiteUtilisee.TauxVrMin.HasValue && taux.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = this.GetTauxReprise(demande, estContexteLimiteEnTTC);
      // The selected rate goes through Arrondisseur.Arrondis with 2. The comparison is inclusive,
      // and a null rate would read as 0.
      valeur = Arrondisseur.Arrondis(valeur, 2);

      return valeur.GetValueOrDefault() >= limiteUtilisee.TauxVrMin.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The value is computed against the TTC or HT purchase price matching the context.
      var valeur = estContexteLimiteEnTTC
      ? TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxVrMin)
      : TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxVrMin);


      // An HT-based value is converted with GetMontantTTCWithTvaLoyer so that the message always
      // carries a TTC amount.
      if (!estContexteLimiteEnTTC)
      {
        valeur = TaxeCalculateur.GetMontantTTCWithTvaLoyer(valeur, true);
      }

      return new object[] { valeur.GetValueOrDefault() };
    }

    private double? GetTauxReprise(IDemande demande, bool estContexteLimiteEnTTC)
    {
      // The engagement type decides the rate family: a type classified as without buy-back uses
      // the purchase-option rate.
      if (ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise))
      {
        return estContexteLimiteEnTTC ? demande.Tarif.TauxOptionAchatTTC : demande.Tarif.TauxOptionAchatHT;
      }
      // Every other engagement type, including any the repository does not classify as without
      // buy-back, uses the buy-back rate for the current HT/TTC context.
      return estContexteLimiteEnTTC ? demande.Tarif.TauxRepriseTTC : demande.Tarif.TauxRepriseHT;
    }
  }
}
