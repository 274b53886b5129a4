using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Infrastructure;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Un DataLoader pour le référentiel ISousTypeTiersDataLoader.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Global, ComponentServiceType.Singleton, typeof(ISousTypeTiersDataLoader))]
	public class SousTypeTiersDataLoader : RefObjectDataLoaderCode<string, string, ISousTypeTiers>, ISousTypeTiersDataLoader
	{

		/// <summary>
		/// Constructeur.
		/// </summary>
		public SousTypeTiersDataLoader()
		{
		}

		/// <summary>
		/// Récupère les données pour l'initialisation du référentiel.
		/// </summary>
		/// <remarks>
		/// Traduit les données.
		/// </remarks>
		/// <returns>Liste des donnéess.</returns>
		public override IEnumerable<ISousTypeTiers> GetData()
		{
			// The codes yielded here are the keys the container's properties read. Renaming one
			// makes the matching property and test stop matching.
			yield return Localize(new SousTypeTiersLocal("PART", "PART", "PART", 1, true))
				.Localize(l => l.Text, "Particulier").Done();

			// The order values 1 to 5 follow the yield order here, so the list shows in the same
			// sequence.
			yield return Localize(new SousTypeTiersLocal("ARTI", "ARTI", "ARTI", 2, true))
				.Localize(l => l.Text, "Artisan").Done();

			// The label key is "Profession", not "Profession libérale"; only the key is set here,
			// and the displayed text comes from localization.
			yield return Localize(new SousTypeTiersLocal("LIBE", "LIBE", "LIBE", 3, true))
				.Localize(l => l.Text, "Profession").Done();

			// The label keys contain accented characters, so they must match the localization
			// resources exactly.
			yield return Localize(new SousTypeTiersLocal("EPRI", "EPRI", "EPRI", 4, true))
				.Localize(l => l.Text, "Entreprise privée").Done();

			// The last entry has the highest order, 5, and is listed at the end.
			yield return Localize(new SousTypeTiersLocal("EPUB", "EPUB", "EPUB", 5, true))
				.Localize(l => l.Text, "Entreprise publique").Done();
		}

		/// <summary>
		/// Retourne la liste des métadatas de localisation.
		/// </summary>
		/// <returns>liste des métadatas de localisation.</returns>
		protected override IEnumerable<LocalizedPropertyMetadata<ISousTypeTiers>> GetLocalizedPropertyMetadatas()
		{
			// Localization is done inline in GetData, so no metadata is needed here.
			yield break;
		}
	}
}
