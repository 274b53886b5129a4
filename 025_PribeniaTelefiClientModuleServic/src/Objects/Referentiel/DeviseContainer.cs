using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <summary>
	/// Contain all the <see cref="IDevise"/>.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(IDeviseContainer))]
	public class DeviseContainer : RefObjectContainerBase<string, string, IDevise>, IDeviseContainer
	{
		public DeviseContainer(RefObjectContainerRefresher refresher, IRefObjectDataLoader<string, string, IDevise> dataLoader) : base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Looked up by the code that DeviseDataLoader gives the euro.
		/// </summary>
		public IDevise Euro => Get("EUR");

		public bool EstEuro(IDevise devise)
		{
			// False whenever either side is null, including when the euro is not loaded.
			return IsEqualsAndNotNull(Euro, devise);
		}

		public bool EstEuro(string deviseCode)
		{
			return EstEuro(Get(deviseCode));
		}
	}
}
