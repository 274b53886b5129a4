/*
 * Singleton container of campaign reference objects, registered as ICampagneContainer and filled
 * through its base class by the injected campaign data loader. Four properties fetch fixed
 * campaigns by code from the base store. Each Est* test compares a campaign with one of them
 * through the base equality check. The string overloads first look the code up with the same Get,
 * then reuse the object overload.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{ 
	[InversionOfControlComponentAttribute(
		LifeCycle	= ComponentLifeCycle.SingleInstance,
		ServiceType	= ComponentServiceType.DefaultService,
		Service = typeof(ICampagneContainer))]
	public class CampagneContainer :
		RefObjectContainerBase<string, string, ICampagne>,
		ICampagneContainer
	{
		public CampagneContainer(
			RefObjectContainerRefresher refresher,
			ICampagneDataLoader dataLoader) :
				base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// The codes passed to Get are fixed keys, and each access calls Get again because nothing
		/// is cached in this class.
		/// </summary>
		public ICampagne Apporteur   { get { return base.Get("APP-DIV"); } }
		public ICampagne ApporteurPeldaDex { get { return base.Get("APP-SG"); } }
		public ICampagne Bien   { get { return base.Get("BIEN"); } }
		public ICampagne Direct   { get { return base.Get("DIRECT"); } }

		public bool EstApporteur(ICampagne campagne)
		{
			return base.IsEqualsAndNotNull(Apporteur, campagne);
		}
		/// <summary>
		/// The code is resolved through Get before the comparison, so a code that is not loaded is
		/// judged like whatever object Get returns for it.
		/// </summary>
		public bool EstApporteur(string campagneCode)
		{
			return EstApporteur(base.Get(campagneCode));
		}

        public bool EstApporteurPeldaDex(ICampagne campagne)
        {
            return base.IsEqualsAndNotNull(ApporteurPeldaDex, campagne);
        }
        public bool EstApporteurPeldaDex(string campagneCode)
        {
            return EstApporteurPeldaDex(base.Get(campagneCode));
        }

        public bool EstBien(ICampagne campagne)
		{
			return base.IsEqualsAndNotNull(Bien, campagne);
		}
		public bool EstBien(string campagneCode)
		{
			return EstBien(base.Get(campagneCode));
		}

		public bool EstDirect(ICampagne campagne)
		{
			return base.IsEqualsAndNotNull(Direct, campagne);
		}
		public bool EstDirect(string campagneCode)
		{
			return EstDirect(base.Get(campagneCode));
		}
	}
}
