/*
 * Declares four statuses as an enum whose members take implicit values 0 through 3.
 */
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
  public enum StatutBeneficiaireEffectif
  {
    AValider,
    Rejete,
    ConfirmeEllisphere,
    Valide,
  }
}
