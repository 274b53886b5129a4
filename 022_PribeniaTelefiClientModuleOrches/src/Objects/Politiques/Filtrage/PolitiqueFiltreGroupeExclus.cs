/*
 * Drops the politiques whose exclusion list names the request's apporteur group and keeps all
 * others; unlike the other filters, it removes matches instead of keeping them. For example, a
 * politique excluding groups A and B is dropped for a request from group B and kept for group C,
 * and one with a null or empty list is always kept.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    public class PolitiqueFiltreGroupeExclus : IPolitiqueFiltre
    {
        /// <summary>
        ///  filtre les politiques où le groupe n'est pas exclus
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="politiques"></param>
        /// <returns></returns>
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande?.Apporteur?.GroupeGrco?.Code;
            }

            return politiques.Where(p =>
                p.ListGroupeExclus == null
                || p.ListGroupeExclus.Count == 0
                || !p.ListGroupeExclus.Any(s => s != null && string.Equals(s.Groupe.Code, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.Apporteur?.GroupeGrco?.Code != null;
        }
    }
}
