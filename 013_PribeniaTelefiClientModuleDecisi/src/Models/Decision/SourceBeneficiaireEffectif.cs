using System.Reflection;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
  /// <summary>
  /// Where a beneficial owner came from; members take implicit values 0 to 2, so reordering changes
  /// them.
  /// </summary>
  public enum SourceBeneficiaireEffectif
  {
    /// <summary>
    /// Client.
    /// </summary>
    Client,
    /// <summary>
    /// Ellisphere.
    /// </summary>
    Ellisphere,
    /// <summary>
    /// Gestionnaire.
    /// </summary>
    Gestionnaire,
  }
}
