/*
 * Singleton container of language reference items that adds no members of its own. Its items come
 * from the injected language data loader, and the refresher is handed to the base container
 * unchanged.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel
{
	/// <see cref="ILangue"/>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(Interfaces.Modules.ServicesMetier.Objects.Referentiel.ILangueContainer))]
	public class LangueContainer : RefObjectContainerBase<string, string, ILangue>, ILangueContainer
	{
		public LangueContainer(RefObjectContainerRefresher refresher, ILangueDataLoader dataLoader)
            : base(refresher, dataLoader)
		{
		}
	}
}
