/*
 * Builds the four "Provenance" reference entries in code instead of fetching them from a service.
 * Each entry is active, uses one string for its code, value and string code, and has only its Text
 * localized. The orders run from 1 to 4. ProvenanceContainer looks these entries up by the same
 * literal codes.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using System.Collections.Generic;
	using Pribenia.Telefi.Client.Infrastructure.Globalization;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Charge les valeurs « Provenance »
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(IProvenanceDataLoader))]
	public class ProvenanceDataLoader : RefObjectDataLoaderCode<string, string, IProvenance>, IProvenanceDataLoader
	{
		/// <summary>
		/// Retourne l'ensemble des valeurs
		/// </summary>
		/// <returns>Ensemble des valeurs</returns>
		public override IEnumerable<IProvenance> GetData()
		{
			// ProvenanceContainer.Agence calls Get("OTEA"), so renaming any code here makes that
			// property, and the matching Est… check, stop finding the entry.
			yield return this.Localize(new ProvenanceLocal("OTEA", "OTEA", "OTEA", 1, true))
			                 .Localize(s => s.Text, "Agence")
			                 .Done();
			yield return this.Localize(new ProvenanceLocal("OTEV", "OTEV", "OTEV", 2, true))
			                 .Localize(s => s.Text, "Apporteur")
			                 .Done();
			yield return this.Localize(new ProvenanceLocal("OTEW", "OTEW", "OTEW", 3, true))
			                 .Localize(s => s.Text, "Web")
			                 .Done();
			// Order 4 places this entry last.
			yield return this.Localize(new ProvenanceLocal("OTWV", "OTWV", "OTWV", 4, true))
			                 .Localize(s => s.Text, "WebVendeur")
			                 .Done();
		}

		/// <summary>
		/// Retourne les anotations de métadonnées des UN propriétés d'UN objet métier à localiser
		/// </summary>
		/// <returns>l'annotation</returns>
		protected override IEnumerable<LocalizedPropertyMetadata<IProvenance>> GetLocalizedPropertyMetadatas()
		{
			// Yields no extra metadata, so Text is the only localized property.
			// ProvenanceLocal.Libelle reads that Text.
			yield break;
		}
	}
}
