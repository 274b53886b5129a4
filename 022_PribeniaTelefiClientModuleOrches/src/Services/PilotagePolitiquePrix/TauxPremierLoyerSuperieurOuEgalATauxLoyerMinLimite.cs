/*
 * Checks that the first-rent rate is at least the limit's TauxLoyerMin for lease products, and
 * raises TEL_018 otherwise. It reads only the TTC first-rent rate and never consults the HT/TTC
 * flag. Applicability also depends on the product being a long-term lease or a lease with purchase
 * option, as reported by the referential's product container.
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
  /// Transient IRegleMetier registration; no instance is shared between resolutions.
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
  public class TauxPremierLoyerSuperieurOuEgalATauxLoyerMinLimite : LimiteVerificationBase
  {
    public TauxPremierLoyerSuperieurOuEgalATauxLoyerMinLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
      : base(referentielRepository, r => r.Erreurs.TEL_018, arrondisseur, taxeCalculateur, tauxCalculateur)
    {
    }

    protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      // The two product tests are combined with OR, so a match on either lease kind is enough.
      var isLocationClassiquePremierLoyer = (ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier) ||
                                            ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier));
      // The check reads the TTC rate only; the context flag is never consulted.
      var tauxPremierLoyer = demande.Tarif.TauxPremierLoyerTTC;
      return isLocationClassiquePremierLoyer && limiteUtilisee.TauxLoyerMin.HasValue && tauxPremierLoyer.HasValue;
    }

    protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      var valeur = demande.Tarif.TauxPremierLoyerTTC;
      // After Arrondisseur.Arrondis with 2, the rate must reach TauxLoyerMin; equality passes, and
      // a null rate would read as 0.
      valeur = Arrondisseur.Arrondis(valeur, 2);
      return valeur.GetValueOrDefault() >= limiteUtilisee.TauxLoyerMin.GetValueOrDefault();
    }

    protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
    {
      //Dans tous les cas on affiche le taux en TTC
      var valeur = TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, limiteUtilisee.TauxLoyerMin);

      // The message value is derived from the minimum rate on the TTC purchase price; 0 is sent
      // when the result is null.
      return new object[] { valeur.GetValueOrDefault() };
    }
  }
}
