namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
  using System;

  /// <summary>
  /// Définit un object de référence contenant les données d'un paramètre.
  /// </summary>
  public class ParametreLocal : RefObjectBase<string, string, IParametre>, IParametre
  {
    /// <summary>
    /// Date de valeur du paramètre.
    /// </summary>
    private readonly DateTime? DateValeurInternal = null;

    /// <summary>
    /// Instancie un nouveaux paramètre.
    /// </summary>
    public ParametreLocal(
      string code,
      string value,
      string stringCode,
      long order,
      bool active,
      DateTime? dateValeur)
      : base(code, value, stringCode, order, active)
    {
      // A null date is kept as null; no default date is substituted.
      this.DateValeurInternal = dateValeur;
    }

    /// <summary>
    /// Instancie un paramètre local (actif, sans ordre ni date de valeur).
    /// </summary>
    public ParametreLocal(string code, string value, string stringCode)
      : this(code, value, stringCode, 0, true, null)
    {
    }

    /// <summary>
    /// Date de valeur du paramètre.
    /// </summary>
    public DateTime? DateValeur
    {
      // Read-only: the date is fixed at construction and cannot change afterwards, as the field is
      // readonly.
      get { return this.DateValeurInternal; }
    }
  }
}
