/*
 * Wraps each LimiteConditions in a LimiteAdapter, chains the Where clause of every filter whose
 * PeutExecuterFiltre accepts the demand, in array order, onto one query, runs it once and maps the
 * survivors back to their source objects in input order.
 */
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreRunner
    {
        private readonly ILimiteFiltre[] Filtres;

        public LimiteFiltreRunner(params ILimiteFiltre[] filtres)
        {
            Filtres = filtres;
        }

        public List<LimiteConditions> Filtre(List<LimiteConditions> limitesCondition, IDemande demande)
        {
            // With no filters or no limits the input list itself is returned, or a new empty list
            // when it is null.
            if (Filtres == null || Filtres.Length == 0 || limitesCondition == null || limitesCondition.Count == 0)
            {
                return limitesCondition ?? new List<LimiteConditions>();
            }

            var limitesAdapter = limitesCondition.Select(l => new LimiteAdapter(l)).ToList();
            limitesAdapter = Filtre(limitesAdapter, demande);

            return limitesAdapter == null || limitesAdapter.Count == 0 ? new List<LimiteConditions>() 
                : limitesAdapter.Select(l => l.LimiteConditions).ToList();
        }

        protected List<LimiteAdapter> Filtre(List<LimiteAdapter> limiteAdapters, IDemande demande)
        {
            var queryableAdapters = limiteAdapters.AsQueryable();
            foreach (var filtre in Filtres)
            {
                // A skipped filter removes nothing, so missing demand data widens the result
                // instead of narrowing it.
                if (filtre.PeutExecuterFiltre(demande))
                {
                    queryableAdapters = filtre.Filtre(queryableAdapters, demande);
                }
            }

            return queryableAdapters.ToList();
        }
    }
}
