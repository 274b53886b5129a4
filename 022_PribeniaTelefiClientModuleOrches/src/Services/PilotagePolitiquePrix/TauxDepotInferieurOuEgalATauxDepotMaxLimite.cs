/*
 * Checks that the security-deposit rate does not exceed the limit's TauxDepotMax, and raises
 * TEL_017 otherwise. The same TauxDepotDeGarantie is checked whatever the HT/TTC flag. The flag
 * only changes how the message value is computed from the maximum rate, and that value is
 * converted to TTC when computed in HT.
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
  /// Registered as a transient IRegleMetier; every resolution builds a new instance.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxDepotInferieurOuEgalATauxDepotMaxLimite : LimiteVerificationBase
  {
    public TauxDepotInferieurOuEgalATauxDepotMaxLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_017, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The deposit rate has no HT/TTC variant here, so the flag plays no part in applicability.
      var valeur = demande.Tarif.TauxDepotDeGarantie;
      return limiteUtilisee.TauxDepotMax.HasValue && valeur.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = demande.Tarif.TauxDepotDeGarantie;
      // The deposit rate goes through Arrondisseur.Arrondis with 2 and is then compared
      // inclusively to the maximum. A null rate would read as 0.
      valeur = Arrondisseur.Arrondis(valeur, 2);
      return valeur.GetValueOrDefault() <= limiteUtilisee.TauxDepotMax.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      //Dans tous les cas on affiche le taux en TTC
      var valeur = estContexteLimiteEnTTC
        ? TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxDepotMax)
        : TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, limiteUtilisee.TauxDepotMax);

      // When the value was derived from the HT purchase price, GetMontantTTCWithTvaLoyer puts it
      // on the TTC basis before display.
      if (!estContexteLimiteEnTTC)
      {
        valeur = TaxeCalculateur.GetMontantTTCWithTvaLoyer(valeur, true);
      }

      // A null computed value reaches the message as 0.
      return new object[] { valeur.GetValueOrDefault() };
    }
  }
}
