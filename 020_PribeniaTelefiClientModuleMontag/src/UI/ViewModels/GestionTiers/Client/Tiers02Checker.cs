/*
 * Decides whether navigation opens the Tiers02ViewModel screen. Going forward, it opens only when
 * GestionTiersPeutUtiliserEcranUnifie is false. Going backward, it also requires the Tiers01
 * screen to be validated, so a backward move cannot land here while the preceding Tiers01 screen
 * is still invalid.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

  [InversionOfControlComponent(ComponentLifeCycle.Transient)]
  public class Tiers02Checker : MontageDossierCherckerBase<Tiers02ViewModel>
  {
    public Tiers02Checker(
      IServiceLocator serviceLocator,
      MontageDossierContext montageDossierContext)
      : base(serviceLocator, montageDossierContext)
    {
    }

    protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
    {
      if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
      {
        return false;
      }

      return true;
    }

    protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
    {
      if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
      {
        return false;
      }

      // This check runs only after the GestionTiersPeutUtiliserEcranUnifie test has passed; an
      // unvalidated Tiers01 screen blocks returning here even when that test would allow it.
      if (!gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers01))
      {
        return false;
      }

      return true;
    }
  }
}
