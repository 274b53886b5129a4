/*
 * Exposes the financial product reference list as a singleton registered under
 * IProduitFinancierContainer, fed by the injected IProduitFinancierDataLoader and the shared
 * refresher. Three properties fetch fixed entries by codes taken from ReferentielCodes.Default.
 * The Est* predicates compare a given product, or the product looked up from a code, against one
 * of those entries. None of these members keeps a field of its own, so each one calls Get again on
 * every access.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(IProduitFinancierContainer))]
    public class ProduitFinancierContainer : RefObjectContainerBase<String, String, IProduitFinancier>, IProduitFinancierContainer
    {
        /// <summary>
        /// Both dependencies go straight to the base class, and this container adds no state of its
        /// own.
        /// </summary>
        public ProduitFinancierContainer(RefObjectContainerRefresher refresher, IProduitFinancierDataLoader dataLoader) : base(refresher, dataLoader) { }

        #region Valeurs spécifiques

        /// <summary>
        /// Each access repeats the Get lookup with a code constant, so after a reload the property
        /// returns whatever the current data holds for that code.
        /// </summary>
        public IProduitFinancier Credit { get { return Get(ReferentielCodes.Default.GestionTarification_ProduitFinancier_Credit); } }
        public IProduitFinancier LocationLongueDuree { get { return Get(ReferentielCodes.Default.GestionTarification_ProduitFinancier_LocationLongueDuree); } }
        public IProduitFinancier LocationOptionAchat { get { return Get(ReferentielCodes.Default.GestionTarification_ProduitFinancier_LocationOptionAchat); } }

        #endregion

        #region Méthodes dérivées métier

        /// <summary>
        /// The object overloads hand the comparison to IsEqualsAndNotNull, with the fixed entry as
        /// the first argument and the caller's product as the second.
        /// </summary>
        public Boolean EstCredit(IProduitFinancier produitFinancier) { return IsEqualsAndNotNull(Credit, produitFinancier); }
        /// <summary>
        /// The string overloads first resolve the code with Get and then reuse the object overload,
        /// so a code and the object it resolves to get the same answer.
        /// </summary>
        public Boolean EstCredit(String produitFinancierCode) { return EstCredit(Get(produitFinancierCode)); }
        public Boolean EstLocationLongueDuree(IProduitFinancier produitFinancier) { return IsEqualsAndNotNull(LocationLongueDuree, produitFinancier); }
        public Boolean EstLocationLongueDuree(String produitFinancierCode) { return EstLocationLongueDuree(Get(produitFinancierCode)); }
        public Boolean EstLocationOptionAchat(IProduitFinancier produitFinancier) { return IsEqualsAndNotNull(LocationOptionAchat, produitFinancier); }
        public Boolean EstLocationOptionAchat(String produitFinancierCode) { return EstLocationOptionAchat(Get(produitFinancierCode)); }

        #endregion

    }
}
