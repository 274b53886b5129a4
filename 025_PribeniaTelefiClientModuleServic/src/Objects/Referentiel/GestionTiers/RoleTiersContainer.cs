/*
 * Serves IRoleTiers reference entries as a singleton registered for IRoleTiersContainer. The three
 * named roles are fetched by the string codes CAUT, COEM and CLIE, which are the same codes
 * RoleTiersDataLoader yields. Each Est* check compares against one of these roles, and its code
 * overload first resolves the code through Get.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.All, typeof(IRoleTiersContainer))]
	public class RoleTiersContainer : RefObjectContainerBase<string, string, IRoleTiers>, IRoleTiersContainer
	{
		public RoleTiersContainer(RefObjectContainerRefresher refresher,
			IRoleTiersDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		public IRoleTiers Caution
		{
			// Uses GetByStringCode, unlike CiviliteContainer, which uses Get; the loader sets both
			// code and string code to CAUT.
			get { return GetByStringCode("CAUT"); }
		}

		public IRoleTiers CoContractant
		{
			get { return GetByStringCode("COEM"); }
		}

		public IRoleTiers Contractant
		{
			get { return GetByStringCode("CLIE"); }
		}

		public bool EstCaution(IRoleTiers roleTiers)
		{
			return IsEqualsAndNotNull(Caution, roleTiers);
		}

		public bool EstCaution(string roleTiersCode)
		{
			return EstCaution(Get(roleTiersCode));
		}

		public bool EstCoContractant(IRoleTiers roleTiers)
		{
			return IsEqualsAndNotNull(CoContractant, roleTiers);
		}

		public bool EstCoContractant(string roleTiersCode)
		{
			return EstCoContractant(Get(roleTiersCode));
		}

		public bool EstContractant(IRoleTiers roleTiers)
		{
			return IsEqualsAndNotNull(Contractant, roleTiers);
		}

		public bool EstContractant(string roleTiersCode)
		{
			return EstContractant(Get(roleTiersCode));
		}
	}
}
