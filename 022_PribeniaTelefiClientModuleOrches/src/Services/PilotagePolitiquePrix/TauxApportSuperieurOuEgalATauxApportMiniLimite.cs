/*
 * Checks that the request's down-payment rate is at least the limit's TauxApportMin, and raises
 * TEL_014 otherwise. It mirrors the maximum check: the context flag picks the HT or TTC rate for
 * both applicability and comparison. The message argument is a value derived from the minimum rate
 * against the purchase price, ending on the TTC basis in either context.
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
  /// Resolved as a transient IRegleMetier, so no state is kept between evaluations.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxApportSuperieurOuEgalATauxApportMiniLimite : LimiteVerificationBase
  {
    public TauxApportSuperieurOuEgalATauxApportMiniLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_014, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The rule is skipped unless both the limit's minimum and the rate for the active HT/TTC
      // context are set.
      var valeur = estContexteLimiteEnTTC ? demande.Tarif.TauxApportTTC : demande.Tarif.TauxApportHT;
      return limiteUtilisee.TauxApportMin.HasValue && valeur.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = estContexteLimiteEnTTC ? demande.Tarif.TauxApportTTC : demande.Tarif.TauxApportHT;
      // The rate is passed through Arrondisseur.Arrondis with 2 before the inclusive comparison,
      // so a rate equal to the minimum passes. A null rate would read as 0.
      valeur = Arrondisseur.Arrondis(valeur, 2);

      return valeur.GetValueOrDefault() >= limiteUtilisee.TauxApportMin.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      //Dans tous les cas on affiche le taux en TTC
      var valeur = estContexteLimiteEnTTC
        ? TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxApportMin)
        : TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxApportMin);

      // The HT branch produced a value on the HT purchase price, so it is converted with
      // GetMontantTTCWithTvaLoyer to reach TTC.
      if (!estContexteLimiteEnTTC)
      {
        valeur = TaxeCalculateur.GetMontantTTCWithTvaLoyer(valeur, true);
      }

      // GetValueOrDefault sends 0 when the computation returned null.
      return new object[] { valeur.GetValueOrDefault() };
    }
  }
}
