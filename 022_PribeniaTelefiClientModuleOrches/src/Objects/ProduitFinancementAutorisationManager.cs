/*
 * Keeps two in-memory authorization maps, one for financing types and one for financing products,
 * and answers which commercial products, financing products, financial products, financial
 * structures, buy-back commitment types and financing types are currently allowed. Both maps are
 * filled from the referential repository when the object is built, and the two Definit methods can
 * later merge caller-supplied flags into them. Each query builds every type-product pair and keeps
 * those where both flags are true and the product belongs to the type. It then applies its own
 * extra filters, projects and deduplicates the result, and orders it. Codes are resolved back into
 * objects through the repository during the queries, so the repository is used for the object's
 * whole lifetime.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class ProduitFinancementAutorisationManager : IProduitFinancementAutorisationManager
    {
        #region Retrieved Services

        /// <summary>
        /// Referential source used to seed both maps at construction and, during queries, to
        /// resolve codes back to objects and to read parameters.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// Fails fast on a null repository before anything reads from it, because the two map
        /// initializations below dereference it at once.
        /// </summary>
        public ProduitFinancementAutorisationManager(IReferentielRepository referentielRepository)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            this.ReferentielRepository = referentielRepository;
            // Seeds each map with whatever the repository returns for an always-true predicate.
            // The Definit methods can later add keys or change flags but never remove keys.
            this.TypesFinancementAutorisations = this.ReferentielRepository.TypesFinancement.GetAllActiveDictionary((t) => { return true; });
            this.ProduitsFinancementAutorisations = this.ReferentielRepository.ProduitsFinancement.GetAllActiveDictionary((p) => { return true; });
        }

        #endregion

        #region Attributes and Properties

        /// <summary>
        /// Flag per financing product, true meaning allowed. It is shared by all queries and
        /// changed only by DefinitProduitsFinancementAutorisation. A product absent from it is
        /// reported as not allowed and never appears in any query result, since every query
        /// iterates only over these keys.
        /// </summary>
        private IDictionary<IProduitFinancement, bool> ProduitsFinancementAutorisations
        {
            get;
            set;
        }

        /// <summary>
        /// Flag per financing type, true meaning allowed. Every query starts from this map, so no
        /// pair built on a type that is missing or set to false survives any query.
        /// </summary>
        private IDictionary<ITypeFinancement, bool> TypesFinancementAutorisations
        {
            get;
            set;
        }

        #endregion

        #region Public and override methods

        /// <summary>
        /// Définit quels sont les produits financement qui seront autorisés en fonction d'un ProduitFinancement (true = produit financement autorisé)
        /// </summary>
        /// <param name="produitsFinancementAutorisations"></param>
        /// <returns>True si l'autorisation à bien été définit ou modifié</returns>
        public bool DefinitProduitsFinancementAutorisation(IDictionary<IProduitFinancement, bool> produitsFinancementAutorisations)
        {

            // Returns false without touching the map when the comparison says nothing differs. The
            // comparison is against the whole stored map, while the loop below only merges the
            // supplied entries.
            if (this.ProduitsFinancementAutorisations.DictionaryEquals(produitsFinancementAutorisations))
            {
                return false;
            }

            foreach (var authorizedProduitFinancementAsKvp in produitsFinancementAutorisations)
            {
                // The indexer assignment adds unknown keys and overwrites existing ones. Products
                // left out of the argument keep their current flag rather than being reset, so
                // disabling a product means passing it with false.
                this.ProduitsFinancementAutorisations[authorizedProduitFinancementAsKvp.Key] = authorizedProduitFinancementAsKvp.Value;
            }

            return true;
        }

        /// <summary>
        /// Définit quels sont les types financement qui seront autorisés (true = type financement autorisé)
        /// </summary>
        /// <param name="typesFinancementAutorisations"></param>
        /// <returns>True si l'autorisation à bien été définit ou modifié</returns>
        public bool DefinitTypesFinancementAutorisation(IDictionary<ITypeFinancement, bool> typesFinancementAutorisations)
        {
            if (this.TypesFinancementAutorisations.DictionaryEquals(typesFinancementAutorisations))
            {
                return false;
            }

            foreach (var authorizedTypesFinancementAsKvp in typesFinancementAutorisations)
            {
                // Same merge rule for types: listed entries are added or overwritten, and unlisted
                // types keep their flag.
                this.TypesFinancementAutorisations[authorizedTypesFinancementAsKvp.Key] = authorizedTypesFinancementAsKvp.Value;
            }

            return true;
        }

        /// <summary>
        /// Indique si le produit financement est autorisé
        /// </summary>
        /// <returns>True si le produit financement est autorisé</returns>
        public bool EstProduitFinancementAutorise(IProduitFinancement produitFinancement)
        {
            // The null check and ContainsKey are evaluated before the indexer, so a null or
            // unknown product yields false instead of reaching the lookup. Only a stored true
            // gives true.
            return (produitFinancement != null && this.ProduitsFinancementAutorisations.ContainsKey(produitFinancement)) && this.ProduitsFinancementAutorisations[produitFinancement];
        }

        #region ProduitCommercial

        public List<IProduitCommercial> GetProduitsCommerciauxAutorises()
        {
            // Cross product of every type with every product, so 3 types and 4 products test 12
            // pairs. Example: type A is true and type B false; p1 is true and for A, p2 is true
            // and for A and B, p3 is false. Only (A,p1) and (A,p2) survive. If both carry the same
            // commercial code, Distinct keeps one code, and the repository is queried once per
            // distinct code.
            List<IProduitCommercial> Result = this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key)).Select(a => a.kvpProduitFinancement.Key.ProduitCommercialCode).Distinct().ToList().ToListOf(code => this.ReferentielRepository.ProduitCommercialRepository.Get(code));

            // Sorts in place with the element type's default comparer, so the order depends on how
            // commercial products compare, not on any Order property.
            Result.Sort();

            return Result;
        }

        #endregion

        #region ProduitFinancement

        public List<IProduitFinancement> GetProduitsFinancementAutorises()
        {
            // Unlike the commercial-product query, this keeps the product objects themselves,
            // sorted by their Order before Distinct. Distinct is needed because a product matching
            // several allowed types appears once per type.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public List<IProduitFinancement> GetProduitsFinancementAutorises(ITypeFinancement typeFinancementCourant)
        {
            // Narrows the pairs to the given type with ==, which compares references on
            // interface-typed operands. The argument must therefore be the same instance as the
            // key stored in the map; a null or different instance yields an empty list.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpTypeFinancement.Key == typeFinancementCourant && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant)
        {
            // Adds a check that each product belongs to the given commercial product. The type
            // flags still apply, so a product is returned only through an allowed type it belongs
            // to.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant)
        {
            // Also filters on the type side: the pair's financing type must accept the given
            // financial product, so a product is kept only through a type that satisfies both
            // checks.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public List<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, IStructureFinanciere structureFinanciereCourante)
        {
            // Same chain as the previous overload plus a financial-structure check on the type.
            // All conditions must hold for the same type-product pair.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourStructureFinanciere(structureFinanciereCourante)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public IList<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant)
        {
            // Replaces the structure check with a buy-back commitment check on the type. It is
            // declared to return IList, but the value built is a List.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourTypeEngagementReprise(typeEngagementRepriseCourant)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        public IList<IProduitFinancement> GetProduitsFinancementAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant, IStructureFinanciere structureFinanciereCourante)
        {
            // Combines every type-side check (financial product, buy-back commitment type and
            // financial structure), each evaluated on the same pair.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourTypeEngagementReprise(typeEngagementRepriseCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourStructureFinanciere(structureFinanciereCourante)).OrderBy(a => a.kvpProduitFinancement.Key.Order).Select(a => a.kvpProduitFinancement.Key).Distinct().ToList();
        }

        #endregion

        #region ProduitFinancier

        public List<IProduitFinancier> GetProduitsFinancierAutorises(IProduitCommercial produitCommercialCourant)
        {
            // Financial-product codes are read from the matching financing types, not from the
            // products. Each distinct code is resolved through ProduitFinancierContainer and then
            // sorted with the default comparer.
            List<IProduitFinancier> Result = this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant)).Select(a => a.kvpTypeFinancement.Key.ProduitFinancierCode).Distinct().ToList().ToListOf(code => this.ReferentielRepository.ProduitFinancierContainer.Get(code));

            Result.Sort();

            return Result;
        }

        public List<IStructureFinanciere> GetStructuresFinanciereAutorisees(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, ITypeEngagementReprise typeEngagementRepriseCourant)
        {
            // Structure codes come from the types that pass the commercial, financial-product and
            // buy-back filters. They are deduplicated before lookup, so each structure is fetched
            // once.
            List<IStructureFinanciere> Result = this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourTypeEngagementReprise(typeEngagementRepriseCourant)).Select(a => a.kvpTypeFinancement.Key.StructureFinanciereCode).Distinct().ToList().ToListOf(code => this.ReferentielRepository.StructureFinanciereRepository.Get(code));

            Result.Sort();

            return Result;

        }

        #endregion

        #region TypeEngagementReprise

        public List<ITypeEngagementReprise> GetTypesEngagementRepriseAutorises(IProduitCommercial produitCommercialCourant, IProduitFinancier produitFinancierCourant, Boolean tvaApplicable, Boolean estVehiculeNeuf, Boolean profilActifCreditBallon)
        {
            // Commitment codes come from the types matching the commercial and financial product.
            // tvaApplicable, estVehiculeNeuf and profilActifCreditBallon play no part here; they
            // only drive the second removal below.
            List<ITypeEngagementReprise> Result = this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant) && a.kvpTypeFinancement.Key.EstTypeFinancementPourProduitFinancier(produitFinancierCourant)).Select(a => a.kvpTypeFinancement.Key.TypeEngagementRepriseCode).Distinct().ToList().ToListOf(code => this.ReferentielRepository.TypesEngagementRepriseRepository.Get(code));

            // Drops the management-company buy-back only for a lease-with-purchase-option product,
            // and only when both the StopCotationArgus and StopCotationCYSATIX parameters are true. A
            // parameter that is absent counts as false, so by default nothing is removed.
            if (this.ReferentielRepository.ProduitCommercialRepository.EstLocationOptionAchat(produitCommercialCourant)
                && this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopCotationArgus, false)
                && this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopCotationCYSATIX, false))
            {
                // Remove deletes the first equal entry and just returns false when the item is not
                // in the list, so no prior check is needed.
                Result.Remove(this.ReferentielRepository.TypesEngagementRepriseRepository.RepriseSocieteGestion);
            }

            // Drops the dealer buy-back only when all four hold: the commercial product code is
            // "CRED", the vehicle is new or VAT applies, the ActivationCreditBallon parameter is
            // false, and the profile has balloon credit active. An absent parameter counts as true
            // here, so by default nothing is removed. Example: CRED, used vehicle, VAT applicable,
            // parameter false, profile active gives removal; the same case with the parameter
            // absent keeps it. The commercial product must be non-null because its Code is read.
            if ((produitCommercialCourant.Code == "CRED"
                && (estVehiculeNeuf || tvaApplicable)
                && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean
                        (ReferentielRepository.ParametreContainer.ActivationCreditBallon, true))
                && profilActifCreditBallon)
            {
                Result.Remove(this.ReferentielRepository.TypesEngagementRepriseRepository.RepriseConcessionnaire);
            }

            // Sorts after both removals, so the returned order is the default comparer's order of
            // the remaining items.
            Result.Sort();

            return Result;
        }

        #endregion

        #region TypeFinancement

        public List<ITypeFinancement> GetTypesFinancementAutorises(IProduitCommercial produitCommercialCourant)
        {
            // Projects the type itself, ordered by its Order. Distinct collapses repeats, since a
            // type paired with several matching products appears once per product.
            return this.TypesFinancementAutorisations.SelectMany(kvpTypeFinancement => this.ProduitsFinancementAutorisations, (kvpTypeFinancement, kvpProduitFinancement) => new { kvpTypeFinancement, kvpProduitFinancement }).Where(a => a.kvpTypeFinancement.Value && a.kvpProduitFinancement.Value && a.kvpProduitFinancement.Key.EstPourTypeFinancement(a.kvpTypeFinancement.Key) && a.kvpProduitFinancement.Key.EstPourProduitCommercial(produitCommercialCourant)).OrderBy(a => a.kvpTypeFinancement.Key.Order).Select(a => a.kvpTypeFinancement.Key).Distinct().ToList();
        }

        #endregion

        #endregion
    }
}
