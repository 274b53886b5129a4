/*
 * Keeps the politiques open to the request's bien gamme: those with a null or empty gamme list, or
 * listing a non-null entry whose Code equals the request's gamme code. The comparison is ordinal
 * and so case-sensitive. For example, a politique listing G1 and G2 is kept for G2 and dropped for
 * g2 or G3.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    public class PolitiqueFiltreParGamme : IPolitiqueFiltre
    {
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.Bien.Gamme.Code;
            }

            return politiques.Where(p => 
                p.ListGamme == null || 
                p.ListGamme.Count == 0 || 
                p.ListGamme.Any(g => g != null && string.Equals(g.Code, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.Bien?.Gamme != null;
        }
    }
}
