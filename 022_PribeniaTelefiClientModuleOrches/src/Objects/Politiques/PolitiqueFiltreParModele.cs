/*
 * Keeps politiques with a null or empty modele list, or with an entry whose Code equals the
 * request's integer modele code written as a string. For example, code 42 matches an entry "42"
 * but not "042".
 */
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    public class PolitiqueFiltreParModele : IPolitiqueFiltre
    {
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = -1;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.Bien.Modele.Code;
            }

            // -1 marks a missing modele, so the input comes back unfiltered. A modele whose Code
            // is itself -1 is treated the same way.
            if (code == -1)
                return politiques;
            return politiques.Where(p => 
                p.ListModele == null || 
                p.ListModele.Count == 0 || 
                p.ListModele.Any(m => m != null && m.Code == code.ToString()));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.Bien?.Modele != null;
        }
    }
}
