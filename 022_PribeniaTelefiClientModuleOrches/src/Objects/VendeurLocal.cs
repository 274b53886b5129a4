using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant un vendeur.
  /// </summary>
  public class VendeurLocal:IVendeur
  {
    private string _codeTiers;
    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeTiers.
    /// CodeTiers
    /// </summary>
    public string CodeTiers 
    {
      get { return _codeTiers; }
      // Any assignment, even null or empty, clears EstVide, so this seller counts as filled once
      // CodeTiers is set and never becomes empty again. The not-created flag is recomputed from
      // the code here and overwrites any earlier explicit value.
      set { _codeTiers = value; _isVendeurNonCree = string.IsNullOrEmpty(_codeTiers); _estVide = false; }
    }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Email.
    /// Email
    /// </summary>
    public string Email { get; set; }
    /// <summary>
    /// EstVide starts true and has no setter; only the CodeTiers setter changes it.
    /// </summary>
    private bool _estVide = true;
    /// <summary>
    /// Retourne si le vendeur est vide ou non.
    /// </summary>
    public bool EstVide
    { 
      get { return _estVide; }
    }

    
    private bool _isVendeurNonCree = false;
    /// <summary>
    /// Indique si le vendeur n'a pas été créé au sein de X3
    /// </summary>
    public bool IsVendeurNonCree
    {
      get { return _isVendeurNonCree;}
      set { _isVendeurNonCree = value; }
    }

   
    /// <summary>
    /// Retourne ou assigne la valeur du champ TelephonePortable.
    /// </summary>
    public string TelephonePortable { get; set; }
    
  }
}
