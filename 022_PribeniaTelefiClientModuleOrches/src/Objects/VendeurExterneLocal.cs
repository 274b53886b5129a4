using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
  /// <summary>
  /// Classe représentant un vendeur externe.
  /// </summary>
  public class VendeurExterneLocal : IVendeur
  {
    /// <summary>
    /// EstVide follows only the email: an external seller with a code but no email still reads as
    /// empty.
    /// </summary>
    private string _email;

    private string _codeTiers;
    /// <summary>
    /// Retourne ou assigne la valeur du champ CodeTiers.
    /// CodeTiers
    /// </summary>
    public string CodeTiers
    {
      get { return _codeTiers; }
      // Setting the code also resets IsVendeurNonCree, so a null or empty code marks the seller as
      // not created and overwrites any value set earlier through the property.
      set { _codeTiers = value; _isVendeurNonCree = string.IsNullOrEmpty(_codeTiers); }
    }

    /// <summary>
    /// Retourne ou assigne la valeur du champ Email.
    /// Email
    /// </summary>
    public string Email
    {
      get { return _email; }
      // Assigning a null or empty email sets EstVide back to true, so clearing the email empties
      // the seller again.
      set { _email = value; _estVide = string.IsNullOrEmpty(_email); }
    }
    private bool _estVide = true;
    /// <summary>
    /// Retourne si le vendeur externe est vide ou non.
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
      get { return _isVendeurNonCree; }
      set { _isVendeurNonCree = value; }
    }

    /// <summary>
    /// Retourne ou assigne la valeur du champ TelephonePortable.
    /// </summary>
    public string TelephonePortable { get; set; }
  }
}
