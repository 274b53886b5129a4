/*
 * Picks a financing product for a request and resolves the referential entries linked to it. Each
 * public DetermineValeurs variant only chooses which GetProduitsFinancementAutorises overload to
 * call, passing more or fewer of the request's current Tarif choices. GetResultat applies that
 * call to two authorization managers, one from the request's referential and one from its
 * pricing-policy metadata, and keeps only the products both allow. It takes the first of them,
 * looks up its ProduitCommercial and TypeFinancement, then uses the TypeFinancement to find the
 * ProduitFinancier, TypeEngagementReprise and StructureFinanciere. Any entry that cannot be
 * resolved stays null in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class ProduitFinancementFinder
    {
        private readonly IReferentielRepository ReferentielRepository;

        public ProduitFinancementFinder(IReferentielRepository referentielRepository)
        {
            // A null repository is rejected here, so the lookups in GetResultat can use the field
            // without a check.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            ReferentielRepository = referentielRepository;
        }

        public ProduitFinancementFinderResultat DetermineValeurs(IDemande demande)
        {
            // Unfiltered variant: each manager returns every product it authorizes.
            return GetResultat(demande, am =>
                {
                    return am.GetProduitsFinancementAutorises();
                });
        }

        public ProduitFinancementFinderResultat DetermineValeursAPartirProduitCommercial(IDemande demande)
        {
            return GetResultat(demande, am =>
                {
                    // The lambda reads demande.Tarif each time it runs, which is once per manager.
                    return am.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial);
                });
        }

        public ProduitFinancementFinderResultat DetermineValeursAPartirProduitFinancier(IDemande demande)
        {
            return GetResultat(demande, am =>
            {
                return am.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier);
            });
        }

        public ProduitFinancementFinderResultat DetermineValeursAPartirStructureFinanciere(IDemande demande)
        {
            return GetResultat(demande, am =>
            {
                // Despite the variant's name, all four Tarif choices are passed, in this order;
                // the TypeEngagementReprise variant below passes only the first three.
                return am.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial,
                    demande.Tarif.ProduitFinancier,
                    demande.Tarif.TypeEngagementReprise,
                    demande.Tarif.StructureFinanciere);
            });
        }

        public ProduitFinancementFinderResultat DetermineValeursAPartirTypeEngagementReprise(IDemande demande)
        {
            return GetResultat(demande, am =>
            {
                return am.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial,
                    demande.Tarif.ProduitFinancier,
                    demande.Tarif.TypeEngagementReprise);
            });
        }

        public ProduitFinancementFinderResultat DetermineValeursAPartirTypeFinancement(IDemande demande)
        {
            return GetResultat(demande, am =>
            {
                // Filters by the request's financing type alone, without the commercial or
                // financial product.
                return am.GetProduitsFinancementAutorises(demande.Tarif.TypeFinancement);
            });
        }
    
        /// <summary>
        /// Runs the same selector on both managers and keeps products present in both; Intersect
        /// keeps the first list's order and drops duplicates under the products' default equality,
        /// e.g. first [A, B, C] and second [C, A] give [A, C].
        /// </summary>
        private List<IProduitFinancement> GetProduitsFinancementUtilisables(IDemande demande, Func<IProduitFinancementAutorisationManager, IList<IProduitFinancement>> getProduitsFinancements)
        {
            var first = getProduitsFinancements(demande.ReferentielDemande.ProduitFinancementAutorisationManager);
            var seconde = getProduitsFinancements(demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager);
            return first.Intersect(seconde).ToList();
        }

        private ProduitFinancementFinderResultat GetResultat(IDemande demande, Func<IProduitFinancementAutorisationManager, IList<IProduitFinancement>> getProduitsFinancements)
        {
            var produitsFinancementUtilisables = GetProduitsFinancementUtilisables(demande, getProduitsFinancements);
            IProduitFinancement produitFinancement = null;
            IProduitCommercial produitCommercial = null;
            ITypeFinancement typeFinancement = null;
            IProduitFinancier produitFinancier = null;
            ITypeEngagementReprise typeEngagementReprise = null;
            IStructureFinanciere structureFinanciere = null;
            // ToList never returns null, so this only guards the empty case: with no product
            // common to both managers, every field of the result stays null.
            if (!produitsFinancementUtilisables.IsNullOrEmpty())
            {
                // The chosen product is the first one in the referential manager's order that the
                // pricing policy also allows.
                produitFinancement = produitsFinancementUtilisables.FirstOrDefault();
                // This can be null only if the intersected list itself holds a null element.
                if (produitFinancement != null)
                {
                    produitCommercial = ReferentielRepository.ProduitCommercialRepository.Get(produitFinancement.ProduitCommercialCode);
                    typeFinancement = ReferentielRepository.TypesFinancement.Get(produitFinancement.TypeFinancementCode);
                }
                // The three entries below depend on the financing type, so they stay null when no
                // product was found or the TypeFinancement lookup returned null.
                if (typeFinancement != null)
                {
                    produitFinancier = ReferentielRepository.ProduitFinancierContainer.Get(typeFinancement.ProduitFinancierCode);
                    typeEngagementReprise = ReferentielRepository.TypesEngagementRepriseRepository.Get(typeFinancement.TypeEngagementRepriseCode);
                    structureFinanciere = ReferentielRepository.StructureFinanciereRepository.Get(typeFinancement.StructureFinanciereCode);
                }
            }
            // A result is always returned, even when nothing was found, so callers must check each
            // field for null.
            return new ProduitFinancementFinderResultat(produitFinancement,
                produitCommercial,
                typeFinancement,
                produitFinancier,
                typeEngagementReprise,
                structureFinanciere);
        }

        /// <summary>
        /// Immutable snapshot of one GetResultat call; any field may be null when its lookup
        /// produced nothing.
        /// </summary>
        public class ProduitFinancementFinderResultat
        {
            public readonly IProduitCommercial ProduitCommercial;
            public readonly IProduitFinancement ProduitFinancement;
            public readonly IProduitFinancier ProduitFinancier;
            public readonly IStructureFinanciere StructureFinanciere;
            public readonly ITypeEngagementReprise TypeEngagementReprise;
            public readonly ITypeFinancement TypeFinancement;

            public ProduitFinancementFinderResultat(IProduitFinancement produitFinancement,
                IProduitCommercial produitCommercial,
                ITypeFinancement typeFinancement,
                IProduitFinancier produitFinancier,
                ITypeEngagementReprise typeEngagementReprise,
                IStructureFinanciere structureFinanciere)
            {
                ProduitFinancement = produitFinancement;
                ProduitCommercial = produitCommercial;
                TypeFinancement = typeFinancement;
                ProduitFinancier = produitFinancier;
                TypeEngagementReprise = typeEngagementReprise;
                StructureFinanciere = structureFinanciere;
            }
        }
    }
}
