using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	/// <summary>
	/// Repository des <see cref="IProduitCommercial"/>
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SelfAndImplementedInterface, typeof(IProduitCommercialRepository))]
	public class ProduitCommercialRepository : RefObjectContainerBase<string, string, IProduitCommercial>, IProduitCommercialRepository
	{
		/// <summary>
		/// Constructeur par recopie 
		/// </summary>
		/// <param name="refresher">
		/// Refresher au quel ce data loader correspond
		/// <see cref="RefObjectContainerRefresher"/>
		/// </param>
		/// <param name="dataLoader">DataLoader (<see cref="IProduitCommercialDataLoader"/>) utilisé pour rafraichir les données du cache</param>
		public ProduitCommercialRepository(RefObjectContainerRefresher refresher, IProduitCommercialDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial AtoutMaintenance
		{
			get
			{
				// Get looks up the cache by code. These properties hold no reference of their own,
				// so after a refresh they return the reloaded object.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenance);
			}
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial AtoutMaintenancePrioris
		{
			get
			{
				// The code is read from ReferentielCodes.Default on every call, so the value in
				// force at call time is used.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenancePrioris);
			}
		}

        /// <summary>
        /// Référence sur un <see cref="IProduitCommercial"/>
        /// </summary>
        public IProduitCommercial LoaPlus
        {
            get
            {
                // Reads from the cache the same way as the other typed properties. It is listed in
                // the loader's ordering as position 8.
                return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_LoaPlus);
            }
        }

        /// <summary>
        /// Référence sur un <see cref="IProduitCommercial"/>
        /// </summary>
        public IProduitCommercial AtoutTranquillite
		{
			get
			{
				// The lookup key is the product code, which is the string used by the Est... tests
				// below.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutTranquillite);
			}
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial Credit
		{
			get
			{
				// Credit is given order 1 by the loader, so it sorts first among the known
				// products.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_Credit);
			}
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial LocationLongueDuree
		{
			get
			{
				// Resolved by code against the current cache content, like the other typed
				// properties.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationLongueDuree);
			}
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial LocationOptionAchat
		{
			get
			{
				// This entry and the COOL CYSATIX one have different codes. A product of one kind
				// never satisfies the test for the other.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchat);
			}
		}

		/// <summary>
		/// Référence sur un <see cref="IProduitCommercial"/>
		/// </summary>
		public IProduitCommercial LocationOptionAchatCoolCYSATIX
		{
			get
			{
				// This is a distinct code from the plain option achat product. The loader places
				// it at order 6.
				return Get(ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX);
			}
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Atout Maintenance"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstAtoutMaintenance(IProduitCommercial produitCommercial)
		{
			// A null product has no kind, so it is answered false rather than read.
			if(produitCommercial == null)
				return false;
			// The match is an exact, case-sensitive ordinal comparison of the code with the
			// reference code. No other field is looked at.
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenance;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Atout Maintenance"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstAtoutMaintenance(string produitCommercialCode)
		{
			// String == is ordinal and case-sensitive. A null code gives false unless the
			// reference code is itself null.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenance;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Atout Maintenance Prioris"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstAtoutMaintenancePrioris(IProduitCommercial produitCommercial)
		{
			// A null product gives false so callers can pass an optional selection without
			// checking it first.
			if (produitCommercial == null)
				return false;
			// Only the code is compared. Two instances with the same code both match.
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenancePrioris;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Atout Maintenance Prioris"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstAtoutMaintenancePrioris(string produitCommercialCode)
		{
			// This is the code-only variant. It needs no loaded product and does not touch the
			// cache.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenancePrioris;
		}

        /// <summary>
        /// Retour si le produitCommercial est de type "Loa Plus"
        /// </summary>
        /// <param name="produitCommercial"></param>
        /// <returns></returns>
        public bool EstLoaPlus(IProduitCommercial produitCommercial)
        {
            // A null product gives false instead of throwing.
            if (produitCommercial == null)
                return false;
            // The comparison is exact on the code, so case and whitespace must match the reference
            // code.
            return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LoaPlus;
        }

        /// <summary>
        /// Retour si le produitCommercial est de type "Loa Plus"
        /// </summary>
        /// <param name="produitCommercialCode"></param>
        /// <returns></returns>
        public bool EstLoaPlus(string produitCommercialCode)
        {
            // This checks only the code string, without consulting the cache.
            return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LoaPlus;
        }

        /// <summary>
        /// Retour si le produitCommercial est de type "Atout Tranquilité"
        /// </summary>
        /// <param name="produitCommercial"></param>
        /// <returns></returns>
        public bool EstAtoutTranquillite(IProduitCommercial produitCommercial)
		{
			// A null product gives false instead of throwing.
			if(produitCommercial == null)
				return false;
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutTranquillite;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Atout Tranquilité"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstAtoutTranquillite(string produitCommercialCode)
		{
			// The comparison is ordinal and case-sensitive on the raw code.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutTranquillite;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Crédit"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstCredit(IProduitCommercial produitCommercial)
		{
			// A null product gives false instead of throwing.
			if(produitCommercial == null)
				return false;
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_Credit;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Crédit"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstCredit(string produitCommercialCode)
		{
			// The comparison is ordinal and case-sensitive on the raw code.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_Credit;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location longue durée"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstLocationLongueDuree(string produitCommercialCode)
		{
			// The comparison is ordinal and case-sensitive on the raw code.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationLongueDuree;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location longue durée"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstLocationLongueDuree(IProduitCommercial produitCommercial)
		{
			// A null product gives false instead of throwing.
			if(produitCommercial == null)
				return false;
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationLongueDuree;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location option achat"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstLocationOptionAchat(string produitCommercialCode)
		{
			// This does not match the COOL CYSATIX variant, which has its own code.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchat;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location option achat"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstLocationOptionAchat(IProduitCommercial produitCommercial)
		{
			// A null product gives false instead of throwing.
			if(produitCommercial == null)
				return false;
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchat;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location option achat COOLALD"
		/// </summary>
		/// <param name="produitCommercialCode"></param>
		/// <returns></returns>
		public bool EstLocationOptionAchatCoolCYSATIX(string produitCommercialCode)
		{
			// The comparison is ordinal and case-sensitive on the raw code.
			return produitCommercialCode == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX;
		}

		/// <summary>
		/// Retour si le produitCommercial est de type "Location option achat COOLALD"
		/// </summary>
		/// <param name="produitCommercial"></param>
		/// <returns></returns>
		public bool EstLocationOptionAchatCoolCYSATIX(IProduitCommercial produitCommercial)
		{
			// A null product gives false instead of throwing.
			if(produitCommercial == null)
				return false;
			return produitCommercial.Code == ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX;
		}
	}
}
