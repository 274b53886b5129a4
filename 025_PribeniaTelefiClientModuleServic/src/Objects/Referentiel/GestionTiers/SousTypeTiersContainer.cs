using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Container de sous type de tiers
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Global, ComponentServiceType.Singleton, typeof(ISousTypeTiersContainer))]
	public class SousTypeTiersContainer : RefObjectContainerBase<string, string, ISousTypeTiers>, ISousTypeTiersContainer
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="refresher">Refresher du container.</param>
		/// <param name="dataLoader">DataLoader du container.</param>
		public SousTypeTiersContainer(RefObjectContainerRefresher refresher, ISousTypeTiersDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Retourne l'objet "Artisan".
		/// </summary>
		public ISousTypeTiers ARTISAN { get { return this.Get("ARTI"); } }
		
		/// <summary>
		/// Retourne l'objet "Entreprise privée".
		/// </summary>
		public ISousTypeTiers ENTREPRISE_PRIVEE { get { return this.Get("EPRI"); } }
		
		/// <summary>
		/// Retourne l'objet "Entreprise publique".
		/// </summary>
		public ISousTypeTiers ENTREPRISE_PUBLIQUE { get { return this.Get("EPUB"); } }
		
		/// <summary>
		/// Retourne l'objet "Particulier".
		/// </summary>
		public ISousTypeTiers PARTICULIER { get { return this.Get("PART"); } }
		
		/// <summary>
		/// Retourne l'objet "Profession libérale".
		/// </summary>
		public ISousTypeTiers PROFESSION_LIBERALE { get { return this.Get("LIBE"); } }



		/// <summary>
		/// Retourne si le sousTypeTiers est bien Artisan
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est Artisan, sinon False</returns>
		public bool EstArtisan(ISousTypeTiers sousTypeTiers)
		{
			// Compares with the "ARTI" entry; if either side is null, the result is false instead
			// of an exception.
			return this.IsEqualsAndNotNull(this.ARTISAN, sousTypeTiers);
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien Artisan
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est Artisan, sinon False</returns>
		public bool EstArtisan(string sousTypeTiersCode)
		{
			// The code must be exactly "ARTI" to match, since codes are plain string keys.
			return this.EstArtisan(this.Get(sousTypeTiersCode));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est une entreprise ("Entreprise privée" ou "Entreprise publique")
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est une entreprise, sinon False</returns>
		public bool EstEntreprise(ISousTypeTiers sousTypeTiers)
		{
			// An enterprise sub-type is "EPRI" or "EPUB" only. Artisan and "LIBE" do not count,
			// and this test is separate from the EstEntreprise test on the type container.
			return (this.EstEntreprisePrivee(sousTypeTiers) || this.EstEntreprisePublique(sousTypeTiers));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est une entreprise ("Entreprise privée" ou "Entreprise publique")
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est une entreprise, sinon False</returns>
		public bool EstEntreprise(string sousTypeTiersCode)
		{
			// The code is resolved once and then checked against both enterprise entries.
			return this.EstEntreprise(this.Get(sousTypeTiersCode));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien EntreprisePrivee
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est EntreprisePrivee, sinon False</returns>
		public bool EstEntreprisePrivee(ISousTypeTiers sousTypeTiers)
		{
			// Matches only the "EPRI" entry, through IsEqualsAndNotNull.
			return this.IsEqualsAndNotNull(this.ENTREPRISE_PRIVEE, sousTypeTiers);
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien EntreprisePrivee
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est EntreprisePrivee, sinon False</returns>
		public bool EstEntreprisePrivee(string sousTypeTiersCode)
		{
			// A code that is not in the list resolves through Get and is treated by the typed
			// overload.
			return this.EstEntreprisePrivee(this.Get(sousTypeTiersCode));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien EntreprisePublique
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est EntreprisePublique, sinon False</returns>
		public bool EstEntreprisePublique(ISousTypeTiers sousTypeTiers)
		{
			// Matches only the "EPUB" entry; a null argument returns false.
			return this.IsEqualsAndNotNull(this.ENTREPRISE_PUBLIQUE, sousTypeTiers);
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien EntreprisePublique
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est EntreprisePublique, sinon False</returns>
		public bool EstEntreprisePublique(string sousTypeTiersCode)
		{
			// Delegates to the typed overload after the lookup, so both overloads stay consistent.
			return this.EstEntreprisePublique(this.Get(sousTypeTiersCode));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien Particulier
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est Particulier, sinon False</returns>
		public bool EstParticulier(ISousTypeTiers sousTypeTiers)
		{
			// This "PART" is the sub-type entry; it belongs to a different container from
			// TypeTiers "PART", even though the code is the same.
			return this.IsEqualsAndNotNull(this.PARTICULIER, sousTypeTiers);
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien Particulier
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est Particulier, sinon False</returns>
		public bool EstParticulier(string sousTypeTiersCode)
		{
			// The lookup is in this container only, so a type object does not match here.
			return this.EstParticulier(this.Get(sousTypeTiersCode));
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien ProfessionLiberale
		/// </summary>
		/// <param name="sousTypeTiers">Le sousTypeTiers</param>
		/// <returns>True si c'est ProfessionLiberale, sinon False</returns>
		public bool EstProfessionLiberale(ISousTypeTiers sousTypeTiers)
		{
			// Compares with the "LIBE" entry, which the property PROFESSION_LIBERALE exposes.
			return this.IsEqualsAndNotNull(this.PROFESSION_LIBERALE, sousTypeTiers);
		}

		/// <summary>
		/// Retourne si le sousTypeTiers est bien ProfessionLiberale
		/// </summary>
		/// <param name="sousTypeTiersCode">Le code du sousTypeTiers</param>
		/// <returns>True si c'est ProfessionLiberale, sinon False</returns>
		public bool EstProfessionLiberale(string sousTypeTiersCode)
		{
			// The code is resolved through Get, then compared through the typed test.
			return this.EstProfessionLiberale(this.Get(sousTypeTiersCode));
		}

	}
}
