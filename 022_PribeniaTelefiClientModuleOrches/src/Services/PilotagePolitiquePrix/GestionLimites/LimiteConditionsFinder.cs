/*
 * Picks the single limit of a price policy that applies to a demand. GetLimiteApplicable runs the
 * policy's limits through GetLimitesApplicables with the default filter set, which hands them to a
 * LimiteFiltreRunner that applies the filters in array order. The two filter-set builders return
 * new instances on each call and differ only in whether the commercial product, financial product,
 * pricing-type and buy-back-commitment filters are included.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    [InversionOfControlComponent(ComponentLifeCycle.Shared, ComponentServiceType.Concrete)]
    public class LimiteConditionsFinder
    {
        public LimiteConditions GetLimiteApplicable(PolitiquePrix politiquePrix, IDemande demande)
        {
            if (politiquePrix == null)
            {
                return null;
            }

            List<LimiteConditions> limitesCondition = politiquePrix.LimitePolitiquePrix.ListeLimiteCondition.ToList();
            List<LimiteConditions> limiteConditions = GetLimitesApplicables(demande, limitesCondition, GetLimiteFiltresParDefaut());
            // Exactly one match is returned; exactly two are accepted only for a user with the
            // expert pricing flag, ordered by FiltreUtilisation so the lowest value wins, e.g.
            // "EXT" before "INT"; any other count, zero included, gives null.
            if (limiteConditions != null && limiteConditions.Count == 2 && demande.Utilisateur.IsActif_TarificationExpert)
            {
                limiteConditions = limiteConditions.OrderBy(i => i.FiltreUtilisation).ToList();
            }
            else if (limiteConditions == null || limiteConditions.Count != 1)
            {
                return null;
            }
            
            return limiteConditions.FirstOrDefault();           
        }

        /// <summary>
        /// Eight filters: the default set without the commercial product, financial product,
        /// pricing-type and buy-back-commitment filters.
        /// </summary>
        public ILimiteFiltre[] GetLimiteFiltresIndependantsProduitFinancement()
        {
            return new List<ILimiteFiltre>()
                {
                    new LimiteFiltreParNatureBien(),
                    new LimiteFiltreParTrancheAgeBien(),
                    new LimiteFiltreParTrancheMontantPrixAchatTTC(),
                    new LimiteFiltreParTrancheCylindree(),
                    new LimiteFiltreParKilometrageAnnuel(),
                    new LimiteFiltreParTypeUsage(),
                    new LimiteFiltreParTypeUtilisation(),
                    new LimiteFiltreParSousTypeTiers()
                }.ToArray();
        }

        /// <summary>
        /// Twelve filters, applied by the runner in this order; each one is skipped for a demand
        /// its PeutExecuterFiltre rejects.
        /// </summary>
        public ILimiteFiltre[] GetLimiteFiltresParDefaut()
        {
            return new List<ILimiteFiltre>()
                       {
                           new LimiteFiltreParNatureBien(),
                           new LimiteFiltreParProduitCommercial(),
                           new LimiteFiltreParProduitFinancier(),
                           new LimiteFiltreParTypeTarification(),

                           new LimiteFiltreParTrancheAgeBien(),
                           new LimiteFiltreParTrancheMontantPrixAchatTTC(),
                           new LimiteFiltreParTrancheCylindree(),
                           new LimiteFiltreParTypeEngagementDeReprise(),
                           new LimiteFiltreParKilometrageAnnuel(),
                           new LimiteFiltreParTypeUsage(),
                           new LimiteFiltreParTypeUtilisation(),
                           new LimiteFiltreParSousTypeTiers()
                       }.ToArray();
        }

        public List<LimiteConditions> GetLimitesApplicables(IDemande demande, List<LimiteConditions> limites, params ILimiteFiltre[] limiteFiltres)
        {
            // A null or empty limit list short-circuits to a new empty list without building a
            // runner.
            if (limites == null || limites.Count == 0) return new List<LimiteConditions>();

            // A new runner per call keeps the filter array local to this request.
            LimiteFiltreRunner filtreRunner = new LimiteFiltreRunner(limiteFiltres);
            return filtreRunner.Filtre(limites, demande);
        }
    }
}
