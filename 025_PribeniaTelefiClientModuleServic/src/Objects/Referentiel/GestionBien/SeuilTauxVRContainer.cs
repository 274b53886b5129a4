using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	///   SeuilTauxVR container.
	/// </summary>
	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Pubic,
		typeof (ISeuilTauxVRContainer)
		)]
	public class SeuilTauxVRContainer : RefObjectContainerBase<int, int, ISeuilTauxVR>, ISeuilTauxVRContainer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="refresher"></param>
		/// <param name="dataLoader"></param>
		public SeuilTauxVRContainer(RefObjectContainerRefresher refresher, ISeuilTauxVRDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

	}
}
