namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
  using Pribenia.Telefi.Client.Infrastructure.Common;
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

  /// <summary>
  /// Classe représentant la tranche d'age pour les prestations avec applications diverses.
  /// </summary>
  public class TrancheAgePrestationADPLocal : RefObjectBase<string, string, ITrancheAgePrestationADP>, ITrancheAgePrestationADP
  {
    private readonly int _ageMax;
    private readonly int _ageMin;
    private readonly string _marcheCode;
    private readonly Range<int> _range;

    /// <summary>
    /// Initializes a new instance of the <see cref="TrancheAgePrestationADPLocal" /> class.
    /// </summary>
    /// <param name="code">Le code.</param>
    /// <param name="value">La valeur.</param>
    /// <param name="stringCode">Le code de substitution utilisé pour obtenir le libellé localisé.</param>
    /// <param name="order">L'ordre.</param>
    /// <param name="active">Si l'élément est actif.</param>
    /// <param name="marcheCode">Le code du marché associé.</param>
    /// <param name="ageMin">L'âge minimum de la tranche d'âge.</param>
    /// <param name="ageMax">L'âge maximum de la tranche d'âge.</param>
    public TrancheAgePrestationADPLocal(string code, string value, string stringCode, long order, bool active, string marcheCode, int ageMin, int ageMax)
      : base(code, value, stringCode, order, active)
    {
      this._marcheCode = marcheCode;
      this._ageMin = ageMin;
      this._ageMax = ageMax;
      // The range is built once from the bounds given here; AgeMin and AgeMax never change
      // afterwards, so it stays consistent with them.
      this._range = new Range<int>(this._ageMin, this._ageMax);
    }

    /// <summary>
    /// Gets the age max.
    /// </summary>
    /// <value>The age max.</value>
    public int AgeMax
    {
      get { return this._ageMax; }
    }

    /// <summary>
    /// Gets the age min.
    /// </summary>
    /// <value>The age min.</value>
    public int AgeMin
    {
      get { return this._ageMin; }
    }

    /// <summary>
    /// Renvoie le libell&#233; de la tranche
    /// </summary>
    public string Libelle
    {
      // The label is the base Text, resolved through the substitution code passed at construction.
      get { return this.Text; }
    }

    /// <summary>
    /// Code du marché.
    /// </summary>
    protected string MarcheCode
    {
      get { return this._marcheCode; }
    }

    /// <summary>
    /// Gets the range.
    /// </summary>
    /// <value>The range.</value>
    public Range<int> Range
    {
      get { return this._range; }
    }

    /// <summary>
    /// Retourne true si la tranche d'age correspond au marché identifié par le code.
    /// </summary>
    /// <param name="marcheCode">Le code marché.</param>
    /// <returns>True si ok, false sinon.</returns>
    public bool EstTrancheAgeADPPourMarche(string marcheCode)
    {
      // Ordinal, case-sensitive comparison: "ab" and "AB" are different markets. Two null codes
      // compare equal, so a bracket without a market matches a null code.
      return string.Compare(marcheCode, this.MarcheCode) == 0;
    }

    /// <summary>
    /// Determines whether the specified marche is pour marche.
    /// </summary>
    /// <param name="marche">The marche.</param>
    /// <returns><c>true</c> if the specified marche is pour marche; otherwise, <c>false</c>.</returns>
    public bool EstTrancheAgeADPPourMarche(IMarche marche)
    {
      // A null market never matches, even for a bracket whose own market code is null.
      return marche != null && this.EstTrancheAgeADPPourMarche(marche.Code);
    }

    /// <summary>
    /// Determines whether [is tranche age for production bounds] [the specified age min].
    /// </summary>
    /// <param name="ageMin">The age min.</param>
    /// <param name="ageMax">The age max.</param>
    /// <param name="marche">The marche.</param>
    /// <returns>
    ///   <c>true</c> if [is tranche age for production bounds] [the specified age min]; otherwise, <c>false</c>.
    /// </returns>
    public bool EstTrancheAgePourBornes(int ageMin, int ageMax, IMarche marche)
    {
      // Both bounds are inclusive and the bracket must lie wholly inside them: a bracket from 18
      // to 25 matches bounds 18 to 30 but not 20 to 30.
      return this.EstTrancheAgeADPPourMarche(marche) && (this.AgeMin >= ageMin && this.AgeMax <= ageMax);
    }
  }
}
