/*
 * Decides, for the Tiers01ViewModel screen, whether navigation moving forward or backward should
 * open it, from the GestionnaireAffaire it receives. Both directions answer the same way: the
 * screen is skipped when GestionTiersPeutUtiliserEcranUnifie returns true and opened otherwise.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
  using Pribenia.Telefi.Client.Module.MontageDossier.Services;

  [InversionOfControlComponent(ComponentLifeCycle.Transient)]
  public class Tiers01Checker : MontageDossierCherckerBase<Tiers01ViewModel>
  {
    public Tiers01Checker(
      IServiceLocator serviceLocator,
      MontageDossierContext montageDossierContext)
      : base(serviceLocator, montageDossierContext)
    {
    }

    protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
    {
      // Going forward, a true result here bypasses this screen; the backward check below repeats
      // the same test so both directions stay consistent.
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

      return true;
    }
  }
}
