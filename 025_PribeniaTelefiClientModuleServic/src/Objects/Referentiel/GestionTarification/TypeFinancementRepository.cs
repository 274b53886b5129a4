using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
  /// <summary>
	/// Classe d'accès à la liste des TypeFinancement
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Repository, typeof (ITypeFinancementRepository))]
	public class TypeFinancementRepository : RefObjectContainerBase<int, int, ITypeFinancement>, ITypeFinancementRepository
	{
    #region Constructors

    /// <summary>
    /// The class is registered as a singleton, so one instance is shared across the client. The
    /// refresher and the data loader are handed to the base container, which owns loading and
    /// reloading the entries.
    /// </summary>
    public TypeFinancementRepository(RefObjectContainerRefresher refresher, ITypeFinancementDataLoader dataLoader) : base(refresher, dataLoader)
		{
		}
    #endregion

    #region Properties

    /// <summary>
    /// Crédit classique
    /// </summary>
    public ITypeFinancement CreditClassique
    {
      get
      {
        // Each property reads the container on every access rather than caching the result. This
        // lets a reload triggered by the refresher show up without rebuilding the repository.
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_CreditClassique);
      }
    }

    /// <summary>
    /// Crédit cool
    /// </summary>
    public ITypeFinancement CreditCool
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_CreditCool);
      }
    }

    /// <summary>
    /// LLD avec reprise concessionnaire
    /// </summary>
    public ITypeFinancement LocationLongueDureeEngagementRepriseConcessionnaire
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaire);
      }
    }

    /// <summary>
    /// LLD avec reprise concessionnaire, tous loyers identiques
    /// </summary>
    public ITypeFinancement LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques);
      }
    }

    /// <summary>
    /// LLD avec reprise société de gestion
    /// </summary>
    public ITypeFinancement LocationLongueDureeEngagementRepriseSocieteGestion
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestion);
      }
    }
    
    /// <summary>
    /// LLD avec reprise société de gestion, tous loyers identiques
    /// </summary>
    public ITypeFinancement LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques);
      }
    }

    /// <summary>
    /// LOA sans reprise
    /// </summary>
    public ITypeFinancement LocationOptionAchatClassique
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatClassique);
      }
    }

    /// <summary>
    /// LOA sans reprise, tous loyers identiques
    /// </summary>
    public ITypeFinancement LocationOptionAchatClassiqueTousLoyersIdentiques
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatClassiqueTousLoyersIdentiques);
      }
    }

    /// <summary>
    /// LOA avec reprise concessionnaire
    /// </summary>
    public ITypeFinancement LocationOptionAchatEngagementRepriseConcessionnaire
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaire);
      }
    }

    /// <summary>
    /// LOA avec reprise concessionnaire, tous loyers identiques
    /// </summary>
    public ITypeFinancement LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques);
      }
    }

    /// <summary>
    /// LOA avec reprise société de gestion
    /// </summary>
    public ITypeFinancement LocationOptionAchatEngagementRepriseSocieteGestion
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestion);
      }
    }

    /// <summary>
    /// LOA avec reprise société de gestion, tous loyers identiques
    /// </summary>
    public ITypeFinancement LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques
    {
      get
      {
        return Get(ReferentielCodes.Default.GestionTarification_TypeFinancement_LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques);
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Indique si le type de financement est égal à : Crédit classique
    /// </summary>

    public bool EstCreditClassique(ITypeFinancement typeFinancement)
    {
      // The reference type is read again from the container on every call instead of being kept in
      // a field, so the check always uses the instance currently loaded.
      return IsEqualsAndNotNull(CreditClassique, typeFinancement);
    }

    /// <summary>
    /// Indique si le code typeFinancement est égal a : Crédit classique
    /// </summary>
    public bool EstCreditClassique(int typeFinancementCode)
    {
      // The code is resolved through Get before comparing, so the answer for an unknown code
      // depends on what Get returns for it. The comparison itself is shared with the object
      // overload.
      return EstCreditClassique(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Crédit Cool
    /// </summary>

    public bool EstCreditCool(ITypeFinancement typeFinancement)
    {
      return IsEqualsAndNotNull(CreditCool, typeFinancement);
    }

    /// <summary>
    /// Indique si le code typeFinancement est égal a : Crédit Cool
    /// </summary>
    public bool EstCreditCool(int typeFinancementCode)
    {
      // The code is turned into an entry by Get first and then compared through the object
      // overload.
      return EstCreditCool(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès du concessionnaire
    /// </summary>

    public bool EstLocationLongueDuree(ITypeFinancement typeFinancement)
    {
      // Only the long-term lease type with dealer buy-back matches here. The fleet-manager
      // buy-back and all-rents-identical long-term lease types do not, so this gives the same
      // answer as EstLocationLongueDureeEngagementRepriseConcessionnaire.
      return IsEqualsAndNotNull(LocationLongueDureeEngagementRepriseConcessionnaire, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès du concessionnaire
    /// </summary>

    public bool EstLocationLongueDureeEngagementRepriseConcessionnaire(ITypeFinancement typeFinancement)
		{
      // The check holds only when the given entry is the dealer buy-back long-term lease type. The
      // all-rents-identical variant is a distinct entry and does not match.
      return IsEqualsAndNotNull(LocationLongueDureeEngagementRepriseConcessionnaire, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès du concessionnaire
    /// </summary>
    public bool EstLocationLongueDureeEngagementRepriseConcessionnaire(int typeFinancementCode)
    {
      // The code is resolved with Get and then checked against the dealer buy-back long-term lease
      // type only.
      return EstLocationLongueDureeEngagementRepriseConcessionnaire(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès du concessionnaire avec tous les loyers identiques
    /// </summary>

    public bool EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(ITypeFinancement typeFinancement)
    {
      // The all-rents-identical variant is checked on its own. A plain dealer buy-back lease does
      // not match it.
      return IsEqualsAndNotNull(LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès du concessionnaire avec tous les loyers identiques
    /// </summary>
    public bool EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(int typeFinancementCode)
    {
      // The code is resolved with Get and compared with the all-rents-identical variant, which is
      // a separate entry from the plain dealer buy-back lease.
      return EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès de la société de gestion
    /// </summary>

    public bool EstLocationLongueDureeEngagementRepriseSocieteGestion(ITypeFinancement typeFinancement)
    {
      return IsEqualsAndNotNull(LocationLongueDureeEngagementRepriseSocieteGestion, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès de la société de gestion
    /// </summary>
    public bool EstLocationLongueDureeEngagementRepriseSocieteGestion(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationLongueDureeEngagementRepriseSocieteGestion(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès 
    /// de la société de gestion avec tous les loyers identiques
    /// </summary>

    public bool EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(ITypeFinancement typeFinancement)
    {
      // The all-rents-identical fleet-manager variant is checked on its own. The plain
      // fleet-manager buy-back lease does not match it.
      return IsEqualsAndNotNull(LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location longue durée avec engagement de reprise auprès de la société de gestion
    /// avec tous les loyers identiques
    /// </summary>
    public bool EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat sans reprise
    /// </summary>

    public bool EstLocationOptionAchatClassique(ITypeFinancement typeFinancement)
    {
      return IsEqualsAndNotNull(LocationOptionAchatClassique, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat sans reprise
    /// </summary>
    public bool EstLocationOptionAchatClassique(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared with the lease-with-purchase-option type
      // without buy-back.
      return EstLocationOptionAchatClassique(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat sans reprise
    /// avec tous les loyers identiques
    /// </summary>

    public bool EstLocationOptionAchatClassiqueTousLoyersIdentiques(ITypeFinancement typeFinancement)
    {
      // The all-rents-identical variant without buy-back is a distinct entry from the plain lease
      // with purchase option.
      return IsEqualsAndNotNull(LocationOptionAchatClassiqueTousLoyersIdentiques, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat sans reprise
    /// avec tous les loyers identiques
    /// </summary>
    public bool EstLocationOptionAchatClassiqueTousLoyersIdentiques(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationOptionAchatClassiqueTousLoyersIdentiques(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès du concessionnaire
    /// </summary>

    public bool EstLocationOptionAchatEngagementRepriseConcessionnaire(ITypeFinancement typeFinancement)
    {
      return IsEqualsAndNotNull(LocationOptionAchatEngagementRepriseConcessionnaire, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès du concessionnaire
    /// </summary>
    public bool EstLocationOptionAchatEngagementRepriseConcessionnaire(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationOptionAchatEngagementRepriseConcessionnaire(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès du concessionnaire
    /// avec tous les loyers identiques
    /// </summary>

    public bool EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(ITypeFinancement typeFinancement)
    {
      // The all-rents-identical dealer buy-back variant is a distinct entry from the plain dealer
      // buy-back lease with purchase option.
      return IsEqualsAndNotNull(LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès du concessionnaire
    /// avec tous les loyers identiques
    /// </summary>
    public bool EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès de la société de gestion
    /// </summary>

    public bool EstLocationOptionAchatEngagementRepriseSocieteGestion(ITypeFinancement typeFinancement)
    {
      return IsEqualsAndNotNull(LocationOptionAchatEngagementRepriseSocieteGestion, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès de la société de gestion
    /// </summary>
    public bool EstLocationOptionAchatEngagementRepriseSocieteGestion(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationOptionAchatEngagementRepriseSocieteGestion(Get(typeFinancementCode));
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès de la société de gestion
    /// avec tous les loyers identiques
    /// </summary>

    public bool EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(ITypeFinancement typeFinancement)
    {
      // The all-rents-identical fleet-manager variant is a distinct entry from the plain
      // fleet-manager buy-back lease with purchase option.
      return IsEqualsAndNotNull(LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques, typeFinancement);
    }

    /// <summary>
    /// Indique si le type de financement est égal à : Location avec option d'achat avec engagement de reprise auprès de la société de gestion
    /// avec tous les loyers identiques
    /// </summary>
    public bool EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(int typeFinancementCode)
    {
      // The code is resolved with Get and then compared through the object overload.
      return EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(Get(typeFinancementCode));
    }

    /// <summary>
    /// Retourne tous les types de financement active
    /// </summary>
    public IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier)
    {
      // Only types that match the given product are kept. They are sorted by Libelle using
      // string.CompareTo, which is culture-sensitive, so the order follows the current culture
      // rather than ordinal character codes.
      return GetAllActive(t => t.EstTypeFinancementPourProduitFinancier(produitFinancier), (l, r) => l.Libelle.CompareTo(r.Libelle));
    }

    /// <summary>
    /// Retourne tous les types de financement active
    /// </summary>
    public IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, ITypeEngagementReprise typeEngagementReprise)
    {
      // The commitment check runs only for types that already match the product. Results are
      // sorted by Libelle in the same way as the product-only overload.
      return GetAllActive(t => t.EstTypeFinancementPourProduitFinancier(produitFinancier) && t.EstTypeFinancementPourTypeEngagementReprise(typeEngagementReprise),
                            (l, r) => l.Libelle.CompareTo(r.Libelle));
    }

    /// <summary>
    /// Retourne tous les types de financement active
    /// </summary>
    public IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, IStructureFinanciere structureFinanciere)
    {
      // The structure check runs only for types that already match the product. Results are sorted
      // by Libelle in the same way as the other overloads.
      return GetAllActive(t => t.EstTypeFinancementPourProduitFinancier(produitFinancier) && t.EstTypeFinancementPourStructureFinanciere(structureFinanciere),
                            (l, r) => l.Libelle.CompareTo(r.Libelle));
    }

    /// <summary>
    /// Retourne tous les types de financement active
    /// </summary>
    public IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, ITypeEngagementReprise typeEngagementReprise, IStructureFinanciere structureFinanciere)
    {
      // The three conditions are joined with &&, so the commitment and structure checks run only
      // for types that already match the product. A type must satisfy all three to be listed.
      return GetAllActive(t => t.EstTypeFinancementPourProduitFinancier(produitFinancier) && t.EstTypeFinancementPourTypeEngagementReprise(typeEngagementReprise) && t.EstTypeFinancementPourStructureFinanciere(structureFinanciere),
                            (l, r) => l.Libelle.CompareTo(r.Libelle));
    }

    #endregion
	}
}
