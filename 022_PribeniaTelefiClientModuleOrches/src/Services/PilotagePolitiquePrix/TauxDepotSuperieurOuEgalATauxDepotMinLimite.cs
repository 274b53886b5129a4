/*
 * Checks that the security-deposit rate is at least the limit's TauxDepotMin, and raises TEL_016
 * otherwise. The check reads TauxDepotDeGarantie regardless of context. The HT/TTC flag only
 * steers the message value, which is derived from the minimum rate against the matching purchase
 * price and then converted to TTC when computed in HT.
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
  /// Transient IRegleMetier registration, so a fresh instance serves each resolution.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxDepotSuperieurOuEgalATauxDepotMinLimite : LimiteVerificationBase
  {
    public TauxDepotSuperieurOuEgalATauxDepotMinLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_016, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The rule applies only when the limit defines a minimum and the request carries a deposit
      // rate.
      var valeur = demande.Tarif.TauxDepotDeGarantie;
      return limiteUtilisee.TauxDepotMin.HasValue && valeur.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = demande.Tarif.TauxDepotDeGarantie;
      // Arrondisseur.Arrondis with 2 is applied before comparing. A rate equal to the minimum is
      // valid, and a null rate would read as 0.
      valeur = Arrondisseur.Arrondis(valeur, 2);
      return valeur.GetValueOrDefault() >= limiteUtilisee.TauxDepotMin.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      //Dans tous les cas on affiche le taux en TTC
      var valeur = estContexteLimiteEnTTC
        ? TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxDepotMin)
        : TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxDepotMin);

      // The HT computation is converted with GetMontantTTCWithTvaLoyer so that the value shown is
      // on the TTC basis.
      if (!estContexteLimiteEnTTC)
      {
        valeur = TaxeCalculateur.GetMontantTTCWithTvaLoyer(valeur, true);
      }

      // GetValueOrDefault turns a null result into 0 for the message.
      return new object[] { valeur.GetValueOrDefault() };
    }
  }
}
