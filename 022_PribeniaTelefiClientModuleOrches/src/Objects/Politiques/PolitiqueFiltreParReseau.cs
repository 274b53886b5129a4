/*
 * Keeps politiques with a null or empty reseau list, or listing a non-null entry whose CodeReseau
 * equals the request's reseau code ordinally. The request side reads the code through
 * MetaDonneesReseau.Reseau, whose links PeutExecuterFiltre checks for null. A missing link leaves
 * the string.Empty fallback.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    public class PolitiqueFiltreParReseau : IPolitiqueFiltre
    {
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.MetaDonneesReseau.Reseau.Code;
            }

            return politiques.Where(p => 
                p.ListReseau == null || 
                p.ListReseau.Count == 0 || 
                p.ListReseau.Any(s => s != null && string.Equals(s.CodeReseau, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.MetaDonneesReseau?.Reseau != null;
        }
    }
}
