/*
 * Checks that the request's down-payment rate does not exceed the limit's TauxApportMax, and
 * raises TEL_015 otherwise. The context flag picks the HT or TTC rate for both the applicability
 * test and the comparison. The message argument is a value computed from the maximum rate against
 * the purchase price and then expressed in TTC.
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
  /// Resolved as a new transient IRegleMetier instance on each request to the container.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxApportInferieurOuEgalATauxApportMaxiLimite : LimiteVerificationBase
  {
    public TauxApportInferieurOuEgalATauxApportMaxiLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_015, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The rule applies only when the limit's maximum and the rate for the current HT/TTC context
      // are both present.
      var valeur = estContexteLimiteEnTTC ? demande.Tarif.TauxApportTTC : demande.Tarif.TauxApportHT;
      return limiteUtilisee.TauxApportMax.HasValue && valeur.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = estContexteLimiteEnTTC ? demande.Tarif.TauxApportTTC : demande.Tarif.TauxApportHT;
      // The rate goes through Arrondisseur.Arrondis with 2 before comparing. A null rate would
      // compare as 0 through GetValueOrDefault, and a rate equal to the maximum passes.
      valeur = Arrondisseur.Arrondis(valeur, 2);
      return valeur.GetValueOrDefault() <= limiteUtilisee.TauxApportMax.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      //Dans tous les cas on affiche le taux en TTC
      var valeur = estContexteLimiteEnTTC
        ? TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxApportMax)
        : TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxApportMax);

      // In HT context the value was computed on the HT purchase price, so it is converted with
      // GetMontantTTCWithTvaLoyer. The TTC branch is already on the TTC basis and needs no
      // conversion.
      if (!estContexteLimiteEnTTC)
      {
        valeur = TaxeCalculateur.GetMontantTTCWithTvaLoyer(valeur, true);
      }

      // A null computed value is sent to the message as 0.
      return new object[] { valeur.GetValueOrDefault() };
    }
  }
}
