namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

  /// <summary>
  /// Type application prestation local
  /// </summary>
  public class TypeApplicationPrestationLocal : RefObjectBase<string, string, ITypeApplicationPrestation>, ITypeApplicationPrestation
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TypeApplicationPrestationLocal" /> class.
    /// </summary>
    /// <param name="code">Le code.</param>
    /// <param name="value">La valeur.</param>
    /// <param name="stringCode">Le code de substitution utilisé pour obtenir le libellé localisé.</param>
    /// <param name="order">L'ordre.</param>
    /// <param name="active">Si l'élément est actif.</param>
    public TypeApplicationPrestationLocal(string code, string value, string stringCode, long order, bool active)
      : base(code, value, stringCode, order, active)
    {
    }

    /// <summary>
    /// Libellé par défaut du type d'application.
    /// </summary>
    public string Libelle
    {
      // Returns the base Text, the label resolved through the substitution code, with nothing
      // added.
      get { return this.Text; }
    }
  }
}
