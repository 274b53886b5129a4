/*
 * Plain data holder with eleven auto-implemented string properties and no behaviour of its own.
 * Every value, including KilometrageTechniqueMaximumAutorise, NombrePortes and MontantPrixPublic,
 * is kept as text, so any parsing or formatting is left to the code that fills or reads it.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models
{
  public class RechercheGammeModele
  {
    public string LibelleComplementaire
    {
      get;
      set;
    }

    public string KilometrageTechniqueMaximumAutorise
    {
      get;
      set;
    }

    public string TypeCarrosserie
    {
      get;
      set;
    }

    public string NombrePortes
    {
      get;
      set;
    }

    public string Energie
    {
      get;
      set;
    }

    public string MontantPrixPublic
    {
      get;
      set;
    }

    public string Libelle
    {
      get;
      set;
    }

    /// <summary>
    /// Two model codes are carried side by side; nothing here links them or checks one against the
    /// other.
    /// </summary>
    public string CodeModeleCYSATIX
    {
      get;
      set;
    }

    public string CodeModeleArgus
    {
      get;
      set;
    }

    public string Motorisation
    {
      get;
      set;
    }

    public string Nature
    {
      get;
      set;
    }
  }
}
