using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Infrastructure;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Un DataLoader pour le référentiel ITypeTiersDataLoader.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Global, ComponentServiceType.Singleton, typeof(ITypeTiersDataLoader))]
	public class TypeTiersDataLoader : RefObjectDataLoaderCode<string, string, ITypeTiers>, ITypeTiersDataLoader
	{

		/// <summary>
		/// Constructeur.
		/// </summary>
		public TypeTiersDataLoader()
		{
		}

		/// <summary>
		/// Récupère les données pour l'initialisation du référentiel.
		/// </summary>
		/// <remarks>
		/// Traduit les données.
		/// </remarks>
		/// <returns>Liste des donnéess.</returns>
		public override IEnumerable<ITypeTiers> GetData()
		{
			// The order values (PART 1, PPNS 2, ENT 3) set the display order, not the order
			// yielded here. The codes must stay equal to the literals used by the container's
			// properties.
			yield return Localize(new TypeTiersLocal("PPNS", "PPNS", "PPNS", 2, true))
				.Localize(l => l.Text, "PPNS").Done();

			// The Entreprise label is localized from the key "Entreprise", while the code stays
			// "ENT".
			yield return Localize(new TypeTiersLocal("ENT", "ENT", "ENT", 3, true))
				.Localize(l => l.Text, "Entreprise").Done();

			// Yielded last but shown first, because order 1 is the lowest.
			yield return Localize(new TypeTiersLocal("PART", "PART", "PART", 1, true))
				.Localize(l => l.Text, "Particulier").Done();
		}

		/// <summary>
		/// Retourne la liste des métadatas de localisation.
		/// </summary>
		/// <returns>liste des métadatas de localisation.</returns>
		protected override IEnumerable<LocalizedPropertyMetadata<ITypeTiers>> GetLocalizedPropertyMetadatas()
		{
			// Text is already localized in GetData, so no extra metadata is declared.
			yield break;
		}
	}
}
