using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Provide the list of <see cref="IDevise"/> to create. The back-end contract has no currency
	/// operation: the list is fixed here, like the other coded referentials.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IRefObjectDataLoader<string, string, IDevise>))]
	public class DeviseDataLoader : RefObjectDataLoaderCode<string, string, IDevise>
	{
		public override IEnumerable<IDevise> GetData()
		{
			yield return Localize(new DeviseLocal("EUR", "EUR", "EUR", 1, true, "€")).Localize(l => l.Text, "Euro").Done();
		}
	}
}
