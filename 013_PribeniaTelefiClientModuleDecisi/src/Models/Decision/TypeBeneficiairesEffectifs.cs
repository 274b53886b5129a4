/*
 * Declares three kinds as an enum; members take implicit values 0, 1 and 2.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
  public enum TypeBeneficiairesEffectifs
  {
    PersonnesPhysiques,
    AucunBeneficiaireSuperieur25Pourcents,
    SocieteeCotee,
  }
}
