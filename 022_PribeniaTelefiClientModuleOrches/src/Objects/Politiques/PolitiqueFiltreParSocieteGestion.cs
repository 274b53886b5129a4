/*
 * Keeps politiques with a null or empty societe de gestion list, or listing a non-null entry whose
 * Code equals the request's code ordinally. The request code comes from
 * MetaDonneesSocieteGestion.SocieteGestion. PeutExecuterFiltre checks each link for null first, so
 * Filtre can dereference them without the ?. operator.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    public class PolitiqueFiltreParSocieteGestion : IPolitiqueFiltre
    {
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.MetaDonneesSocieteGestion.SocieteGestion.Code;
            }

            return politiques.Where(p => 
                p.ListSocieteGestion == null || 
                p.ListSocieteGestion.Count == 0 || 
                p.ListSocieteGestion.Any(s => s != null && string.Equals(s.Code, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.MetaDonneesSocieteGestion?.SocieteGestion != null;
        }
    }
}
