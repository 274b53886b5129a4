/*
 * Keeps politiques with a null or empty nature list, or listing a non-null entry whose Code equals
 * the request's nature code ordinally. With no nature on the request, the code stays string.Empty
 * and politiques are still filtered, unlike PolitiqueFiltreParModele, which skips filtering when
 * its value is missing.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    public class PolitiqueFiltreParNature : IPolitiqueFiltre
    {
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.Bien.Nature.Code;
            }

            return politiques.Where(p => 
                p.ListNature == null || 
                p.ListNature.Count == 0 || 
                p.ListNature.Any(n => n != null && string.Equals(n.Code, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.Bien?.Nature != null;
        }
    }
}
