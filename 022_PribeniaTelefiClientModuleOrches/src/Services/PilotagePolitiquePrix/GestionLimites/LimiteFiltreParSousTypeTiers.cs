/*
 * Keeps limits whose sub-type list is null or empty, or contains the contracting party's sub-type
 * code by exact match.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParSousTypeTiers : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            return limites.Where(l => (l.ListCodeSousTypeTiers == null || l.ListCodeSousTypeTiers.Count == 0) ||
                (l.ListCodeSousTypeTiers.Contains(demande.Contractant.TypeContractant.CodeTypeSousTiers)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Skipped unless both the contracting party and its type are present; then every limit
            // is kept.
            return demande != null && demande.Contractant != null && demande.Contractant.TypeContractant != null;
        }
    }
}
