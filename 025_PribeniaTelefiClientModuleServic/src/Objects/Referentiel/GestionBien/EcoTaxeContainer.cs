using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente IEcoTaxeContainer
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None, typeof(IEcoTaxeContainer))]
	public class EcoTaxeContainer :
		RefObjectContainerBase<int, double, IEcoTaxe>,
		IEcoTaxeContainer
	{
		#region constructor

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="refresher">Rafraichisseur</param>
		/// <param name="dataLoader">DataLoader</param>
		public EcoTaxeContainer(
			RefObjectContainerRefresher refresher,
			IEcoTaxeDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		#endregion

		/// <summary>
		/// Est Malus
		/// </summary>
		/// <param name="codeTypePribenia"></param>
		/// <returns>Résultat</returns>
		public bool EstMalus(string codeTypePribenia)
		{
			// Throws on a null code; compare with the same codes as EcoTaxeLocal so both agree on
			// classification.
			return codeTypePribenia.Equals("MAL9", System.StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Est Bonus
		/// </summary>
		/// <param name="codeTypePribenia"></param>
		/// <returns>Résultat</returns>
		public bool EstBonus(string codeTypePribenia)
		{
			return codeTypePribenia.Equals("BON9", System.StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Est Malus Ou Bonus
		/// </summary>
		/// <param name="codeTypePribenia"></param>
		/// <returns>Résultat</returns>
		public bool EstMalusOuBonus(string codeTypePribenia)
		{
			// As in EcoTaxeLocal, super-malus is excluded from this test.
			return (EstMalus(codeTypePribenia) || EstBonus(codeTypePribenia));
		}

		/// <summary>
		/// Est Super Malus
		/// </summary>
		/// <param name="codeTypePribenia">Code Malus PRIBENIA</param>
		/// <returns>Résultat</returns>
		public bool EstSuperMalus(string codeTypePribenia)
		{
			// Case-insensitive, so "mas9" is also treated as super-malus.
			return codeTypePribenia.Equals("MAS9", System.StringComparison.InvariantCultureIgnoreCase);
		}
    }
}
