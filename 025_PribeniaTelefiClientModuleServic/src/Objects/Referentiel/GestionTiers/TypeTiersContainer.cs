using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Container de type de tiers
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Global, ComponentServiceType.Singleton, typeof(ITypeTiersContainer))]
	public class TypeTiersContainer : RefObjectContainerBase<string, string, ITypeTiers>, ITypeTiersContainer
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="refresher">Refresher du container.</param>
		/// <param name="dataLoader">DataLoader du container.</param>
		public TypeTiersContainer(RefObjectContainerRefresher refresher, ITypeTiersDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Retourne l'objet "Entreprise".
		/// </summary>
		public ITypeTiers Entreprise { get { return this.Get("ENT"); } }

		/// <summary>
		/// Retourne l'objet "Particulier".
		/// </summary>
		public ITypeTiers Particulier { get { return this.Get("PART"); } }

		/// <summary>
		/// Retourne l'objet "Personne physique non salarié".
		/// </summary>
		public ITypeTiers PersonnePhysiqueNonSalarie { get { return this.Get("PPNS"); } }

		/// <summary>
		/// Retourne si le typeTiers est bien Entreprise
		/// </summary>
		/// <param name="typeTiers">Le typeTiers</param>
		/// <returns>True si c'est Entreprise, sinon False</returns>
		public bool EstEntreprise(ITypeTiers typeTiers)
		{
			// Both arguments go through IsEqualsAndNotNull, so a null type, or an Entreprise entry
			// missing from the container, never counts as a match.
			return this.IsEqualsAndNotNull(this.Entreprise, typeTiers);
		}

		/// <summary>
		/// Retourne si le typeTiers est bien Entreprise
		/// </summary>
		/// <param name="typeTiersCode">Le code du typeTiers</param>
		/// <returns>True si c'est Entreprise, sinon False</returns>
		public bool EstEntreprise(string typeTiersCode)
		{
			// An unknown or null code resolves through Get to whatever that returns, and the typed
			// overload then decides; the code must match the loader's exact spelling, "ENT".
			return this.EstEntreprise(this.Get(typeTiersCode));
		}

		/// <summary>
		/// Retourne si le typeTiers est bien Particulier
		/// </summary>
		/// <param name="typeTiers">Le typeTiers</param>
		/// <returns>True si c'est Particulier, sinon False</returns>
		public bool EstParticulier(ITypeTiers typeTiers)
		{
			// The comparison is against the "PART" entry of this container; the sub-type list also
			// has a "PART" code, but it is a separate list.
			return this.IsEqualsAndNotNull(this.Particulier, typeTiers);
		}

		/// <summary>
		/// Retourne si le typeTiers est bien Particulier
		/// </summary>
		/// <param name="typeTiersCode">Le code du typeTiers</param>
		/// <returns>True si c'est Particulier, sinon False</returns>
		public bool EstParticulier(string typeTiersCode)
		{
			// The code is resolved first, so this gives the same answer as passing the object that
			// Get returns for it.
			return this.EstParticulier(this.Get(typeTiersCode));
		}

		/// <summary>
		/// Retourne si le typeTiers est une personne physique ("Particulier" ou "Personne physique non salarié")
		/// </summary>
		/// <param name="typeTiers">Le typeTiers</param>
		/// <returns>True si c'est une personne physique, sinon False</returns>
		public bool EstPersonnePhysique(ITypeTiers typeTiers)
		{
			// A natural person is either "PART" or "PPNS"; adding a new natural person type means
			// extending this test as well as the loader.
			return (this.EstParticulier(typeTiers) || this.EstPersonnePhysiqueNonSalarie(typeTiers));
		}

		/// <summary>
		/// Retourne si le typeTiers est une personne physique ("Particulier" ou "Personne physique non salarié")
		/// </summary>
		/// <param name="typeTiersCode">Le code du typeTiers</param>
		/// <returns>True si c'est une personne physique, sinon False</returns>
		public bool EstPersonnePhysique(string typeTiersCode)
		{
			// The code is resolved once here and passed on; both inner tests then compare the same
			// object.
			return this.EstPersonnePhysique(this.Get(typeTiersCode));
		}

		/// <summary>
		/// Retourne si le typeTiers est bien PersonnePhysiqueNonSalarie
		/// </summary>
		/// <param name="typeTiers">Le typeTiers</param>
		/// <returns>True si c'est PersonnePhysiqueNonSalarie, sinon False</returns>
		public bool EstPersonnePhysiqueNonSalarie(ITypeTiers typeTiers)
		{
			// This uses the "PPNS" entry; its label key is "PPNS" itself, unlike the other two
			// types.
			return this.IsEqualsAndNotNull(this.PersonnePhysiqueNonSalarie, typeTiers);
		}

		/// <summary>
		/// Retourne si le typeTiers est bien PersonnePhysiqueNonSalarie
		/// </summary>
		/// <param name="typeTiersCode">Le code du typeTiers</param>
		/// <returns>True si c'est PersonnePhysiqueNonSalarie, sinon False</returns>
		public bool EstPersonnePhysiqueNonSalarie(string typeTiersCode)
		{
			// An empty or unknown code gives whatever Get returns, and the typed test handles that
			// case.
			return this.EstPersonnePhysiqueNonSalarie(this.Get(typeTiersCode));
		}

	}
}
