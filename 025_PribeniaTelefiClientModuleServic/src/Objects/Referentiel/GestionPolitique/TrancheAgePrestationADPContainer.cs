namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
  using System.Collections.Generic;
  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.RefObjects;
  using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

  /// <summary>
  /// Container des tranches d'age pour prestation ADP
  /// </summary>
  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AssociedService, typeof(ITrancheAgePrestationADPContainer))]
  public class TrancheAgePrestationADPContainer : RefObjectContainerBase<string, string, ITrancheAgePrestationADP>, ITrancheAgePrestationADPContainer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TrancheAgePrestationADPContainer" /> class.
    /// </summary>
    /// <param name="refresher">The refresher.</param>
    /// <param name="dataLoader">The data loader.</param>
    public TrancheAgePrestationADPContainer(RefObjectContainerRefresher refresher, ITrancheAgePrestationADPDataLoader dataLoader)
      : base(refresher, dataLoader)
    {
    }

    /// <summary>
    /// Tranche age 18 ans auto
    /// </summary>
    public ITrancheAgePrestationADP Tranche18AnsAuto
    {
      // These fixed codes must match the codes of the brackets loaded from the service; Get is
      // called again on every access.
      get { return this.Get("1"); }
    }

    /// <summary>
    /// Tranche age 18 ans loisir
    /// </summary>
    public ITrancheAgePrestationADP Tranche18AnsLoisir
    {
      get { return this.Get("9"); }
    }

    /// <summary>
    /// Tranche age 18 ans moto
    /// </summary>
    public ITrancheAgePrestationADP Tranche18AnsMoto
    {
      get { return this.Get("5"); }
    }

    /// <summary>
    /// Gets the tranche age par default.
    /// </summary>
    /// <param name="marche">The marche.</param>
    /// <returns>ITrancheAgePrestationADP.</returns>
    public ITrancheAgePrestationADP GetTrancheAgeParDefaut(IMarche marche)
    {
      // Checked in the order car, motorbike, leisure; the first default bracket belonging to the
      // market wins. Each property is dereferenced directly, so an absent code is not handled
      // here.
      if (this.Tranche18AnsAuto.EstTrancheAgeADPPourMarche(marche))
        return this.Tranche18AnsAuto;

      if (this.Tranche18AnsMoto.EstTrancheAgeADPPourMarche(marche))
        return this.Tranche18AnsMoto;

      if (this.Tranche18AnsLoisir.EstTrancheAgeADPPourMarche(marche))
        return this.Tranche18AnsLoisir;

      // Null when none of the three default brackets belongs to the market, including when the
      // market is null.
      return null;
    }

    /// <summary>
    /// Gets the tranches ages.
    /// </summary>
    /// <param name="marcheCode">The marche code.</param>
    /// <returns><see cref="List{ITrancheAgePrestationADP}"/>.</returns>
    public List<ITrancheAgePrestationADP> GetTranchesAges(string marcheCode)
    {
      var datas = this.GetAllActive(t => t.EstTrancheAgeADPPourMarche(marcheCode));

      // An empty result is turned into null, so callers must test for null rather than for an
      // empty list.
      if (datas == null || datas.Count == 0)
        return null;

      // Copied into a new list so the caller can change it without touching the container's
      // result.
      return new List<ITrancheAgePrestationADP>(datas);
    }

    /// <summary>
    /// Gets the tranches ages.
    /// </summary>
    /// <param name="marche">The marche.</param>
    /// <returns><see cref="List{ITrancheAgePrestationADP}"/>.</returns>
    public IList<ITrancheAgePrestationADP> GetTranchesAges(IMarche marche)
    {
      // Unlike the overloads that take a code or age bounds, this one returns the container's
      // result as is, without turning empty into null.
      return this.GetAllActive(t => t.EstTrancheAgeADPPourMarche(marche));
    }

    /// <summary>
    /// Gets the tranches ages.
    /// </summary>
    /// <param name="ageMin">The age min.</param>
    /// <param name="ageMax">The age max.</param>
    /// <param name="marche">The marche.</param>
    /// <returns><see cref="List{ITrancheAgePrestationADP}"/>.</returns>
    public List<ITrancheAgePrestationADP> GetTranchesAges(int ageMin, int ageMax, IMarche marche)
    {
      // Only active brackets of the given market that sit fully inside the bounds are kept.
      var datas = this.GetAllActive(t => t.EstTrancheAgePourBornes(ageMin, ageMax, marche));

      if (datas == null || datas.Count == 0)
        return null;

      return new List<ITrancheAgePrestationADP>(datas);
    }

    /// <summary>
    /// Tranche age senior 
    /// </summary>
    public ITrancheAgePrestationADP TrancheSeniorAuto
    {
      get { return this.Get("3"); }
    }

    /// <summary>
    /// Determine si la tranche de référence est la tranche senior auto
    /// </summary>
    /// <param name="tranche">La tranche</param> 
    /// <returns>True si c'est le cas, False sinon</returns>
    public bool EstTrancheSeniorAuto(ITrancheAgePrestationADP tranche)
    {
      // False when either side is null, so a missing senior bracket never matches.
      return this.IsEqualsAndNotNull(this.TrancheSeniorAuto, tranche);
    }

    /// <summary>
    /// Determine si la tranche portant le code donné en paramètre
    /// est la tranche senior auto
    /// </summary>
    /// <param name="trancheCode">Le code de la tranche</param>
    /// <returns>True si c'est le cas, False sinon</returns>
    public bool EstTrancheSeniorAuto(string trancheCode)
    {
      // An unknown code gives whatever Get returns for it, which then compares as not the senior
      // bracket if null.
      return this.EstTrancheSeniorAuto(this.Get(trancheCode));
    }
  }
}
