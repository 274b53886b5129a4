using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	///   Segment container.
	/// </summary>
	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Pubic,
		typeof (ISegmentContainer)
		)]
	public class SegmentContainer : RefObjectContainerBase<string, string, ISegment>, ISegmentContainer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="refresher"></param>
		/// <param name="dataLoader"></param>
		public SegmentContainer(RefObjectContainerRefresher refresher, ISegmentDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

	}
}
