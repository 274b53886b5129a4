/*
 * Supplies the fixed reference entries for the simulation event type, keyed by an integer code
 * with string values. GetData builds three active entries, ordered 1 to 3, and attaches localized
 * texts to each one. Each entry gets both a full Text and a short LibelleCourt.
 * GetLocalizedPropertyMetadatas declares LibelleCourt as a localized string property alongside
 * them.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
	using System.Collections.Generic;
	using Pribenia.Telefi.Client.Infrastructure.Globalization;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;

	/// <summary>
	/// Registers one shared instance under the loader interface, so every consumer gets the same
	/// entries.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(ITypeEvementSimulationValeurRachatDataLoader))]
	public class TypeEvementSimulationValeurRachatDataLoader : RefObjectDataLoaderCode<int, string, ITypeEvementSimulationValeurRachat>,
	                                                           ITypeEvementSimulationValeurRachatDataLoader
	{
		public TypeEvementSimulationValeurRachatDataLoader()
		{
		}

		public override IEnumerable<ITypeEvementSimulationValeurRachat> GetData()
		{
			// Code, value and string code are all the same digit, and the order matches it. Each
			// Localize call attaches one text, and Done() ends the chain to yield the object.
			yield return Localize(new TypeEvementSimulationValeurRachatLocal(1, "1", "1", 1, true)).Localize(l => l.Text, "Echéance").Localize(l => l.LibelleCourt, "E").Done();
			yield return Localize(new TypeEvementSimulationValeurRachatLocal(2, "2", "2", 2, true)).Localize(l => l.Text, "Cons. durée").Localize(l => l.LibelleCourt, "D").Done();
			yield return Localize(new TypeEvementSimulationValeurRachatLocal(3, "3", "3", 3, true)).Localize(l => l.Text, "Cons. mens.").Localize(l => l.LibelleCourt, "M").Done();
		}

		/// <summary>
		/// Retourne les anotations de métadonnées des UN propriétés d'UN objet métier à localiser
		/// </summary>
		/// <returns>l'annotation</returns>
		protected override IEnumerable<LocalizedPropertyMetadata<ITypeEvementSimulationValeurRachat>> GetLocalizedPropertyMetadatas()
		{
			// Declares LibelleCourt as a localized string, matching the short labels set in
			// GetData.
			yield return new LocalizedPropertyMetadata<ITypeEvementSimulationValeurRachat>(s => s.LibelleCourt, typeof(string));
		}
	}
}
