/*
 * Singleton container of campaign description reference objects, filled through its base class by
 * the injected description loader. Four properties fetch fixed descriptions by code. Each Est*
 * test compares a description with one of them through the base equality check. The string
 * overloads look the code up with the same Get first and then reuse the object overload.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{ 
	[InversionOfControlComponentAttribute(
		LifeCycle	= ComponentLifeCycle.SingleInstance,
		ServiceType	= ComponentServiceType.DefaultService,
		Service = typeof(IDescriptifCampagneContainer))]
	public class DescriptifCampagneContainer :
		RefObjectContainerBase<string, string, IDescriptifCampagne>,
		IDescriptifCampagneContainer
	{
		public DescriptifCampagneContainer(
			RefObjectContainerRefresher refresher,
			IDescriptifCampagneDataLoader dataLoader) :
				base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// The keys are fixed numeric codes kept as strings. Each access calls Get again, and
		/// nothing is cached here.
		/// </summary>
		public IDescriptifCampagne Courtier   { get { return base.Get("5"); } }
		public IDescriptifCampagne FranceLeaseDirect   { get { return base.Get("2"); } }
		public IDescriptifCampagne Profineo   { get { return base.Get("8"); } }
		public IDescriptifCampagne PeldaDex   { get { return base.Get("1"); } }

		public bool EstCourtier(IDescriptifCampagne DescriptifCampagne)
		{
			return base.IsEqualsAndNotNull(Courtier, DescriptifCampagne);
		}
		/// <summary>
		/// The code is resolved through Get before the comparison, so for a loaded code the string
		/// and object overloads give the same answer.
		/// </summary>
		public bool EstCourtier(string DescriptifCampagneCode)
		{
			return EstCourtier(base.Get(DescriptifCampagneCode));
		}

		public bool EstFranceLeaseDirect(IDescriptifCampagne DescriptifCampagne)
		{
			return base.IsEqualsAndNotNull(FranceLeaseDirect, DescriptifCampagne);
		}
		public bool EstFranceLeaseDirect(string DescriptifCampagneCode)
		{
			return EstFranceLeaseDirect(base.Get(DescriptifCampagneCode));
		}

		public bool EstProfineo(IDescriptifCampagne DescriptifCampagne)
		{
			return base.IsEqualsAndNotNull(Profineo, DescriptifCampagne);
		}
		public bool EstProfineo(string DescriptifCampagneCode)
		{
			return EstProfineo(base.Get(DescriptifCampagneCode));
		}

		public bool EstPeldaDex(IDescriptifCampagne DescriptifCampagne)
		{
			return base.IsEqualsAndNotNull(PeldaDex, DescriptifCampagne);
		}
		public bool EstPeldaDex(string DescriptifCampagneCode)
		{
			return EstPeldaDex(base.Get(DescriptifCampagneCode));
		}
	}
}
