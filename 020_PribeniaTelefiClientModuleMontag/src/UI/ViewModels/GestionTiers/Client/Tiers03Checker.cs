/*
 * Decides whether navigation opens the Tiers03ViewModel screen. Forward navigation always opens
 * it, with no GestionTiersPeutUtiliserEcranUnifie test, unlike the Tiers01 and Tiers02 checkers.
 * Backward navigation opens it only when both Tiers01 and Tiers02 report as validated.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

  [InversionOfControlComponent(ComponentLifeCycle.Transient)]
  public class Tiers03Checker : MontageDossierCherckerBase<Tiers03ViewModel>
  {
    public Tiers03Checker(
      IServiceLocator serviceLocator,
      MontageDossierContext montageDossierContext)
      : base(serviceLocator, montageDossierContext)
    {
    }

    protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
    {
      // Tiers01 is checked before Tiers02, and the first unvalidated screen returns false, so both
      // checks must pass for a true result.
      if (
        !gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers01))
      {
        return false;
      }
      if (
        !gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers02))
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Unconditional, so every forward move that reaches this checker opens the screen.
    /// </summary>
    protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
    {
      return true;
    }
  }
}
