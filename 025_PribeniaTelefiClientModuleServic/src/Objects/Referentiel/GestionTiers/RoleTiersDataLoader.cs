/*
 * Supplies the IRoleTiers entries from code instead of from a service. GetData yields exactly
 * three fixed roles, and no extra localized property is declared.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(IRoleTiersDataLoader))]
	public class RoleTiersDataLoader : RefObjectDataLoaderCode<string, string, IRoleTiers>, IRoleTiersDataLoader
	{
		public RoleTiersDataLoader()
		{
		}

		public override IEnumerable<IRoleTiers> GetData()
		{
			// Code, value and string code share one literal, and the order runs 1 to 3 in yield
			// order. Each Text gets its label through the base's Localize chain, which Done
			// closes.
			yield return Localize(new RoleTiersLocal("CLIE", "CLIE", "CLIE", 1, true))
				.Localize(l => l.Text, @"Contractant")
				.Done();
			yield return Localize(new RoleTiersLocal("COEM", "COEM", "COEM", 2, true))
				.Localize(l => l.Text, @"Cocontractant")
				.Done();
			yield return Localize(new RoleTiersLocal("CAUT", "CAUT", "CAUT", 3, true))
				.Localize(l => l.Text, @"Caution")
				.Done();
		}

		protected override IEnumerable<LocalizedPropertyMetadata<IRoleTiers>> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}
	}
}
