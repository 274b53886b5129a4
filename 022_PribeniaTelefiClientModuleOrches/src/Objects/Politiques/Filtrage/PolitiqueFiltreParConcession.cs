using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    /// <summary>
    /// Filtre les politiques pour retourner uniquement celles qui s'applique à la concession de l'apporteur de la demande
    /// </summary>
    public class PolitiqueFiltreParConcession : IPolitiqueFiltre
    {
        /// <summary>
        /// Filtre les politiques avec comme critère le code de la concession de l'apporteur, il ne doit y en avoir qu'une seule pour chaque type
        /// de PolPrix (selon si HT ou NTC)
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="politiques"></param>
        /// <returns></returns>        
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                // The introducer must be a TiersCGA; any other introducer type makes this cast
                // throw.
                code = ((TiersCGA)demande?.Apporteur)?.CodeConcession;
            }

            // Policies with no dealership list apply everywhere; a restricted one is dropped when
            // the introducer has no dealership code.
            return politiques.Where(p => p.ListConcession == null
                                         || p.ListConcession.Count == 0
                                         || p.ListConcession.Any(s => s != null && string.Equals(s.CodeConcession, code, StringComparison.Ordinal)));
        }

        /// <summary>
        /// Le filtre ne peut s'exécuter que si la demande et son apporteur ne sont pas null
        /// et que le code de la concession de l'apporteur est renseigné.
        /// </summary>
        /// <param name="demande"></param>
        /// <returns></returns>        
        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Also throws for an introducer that is not a TiersCGA, so this check does not guard
            // against that case.
            return ((TiersCGA)demande?.Apporteur)?.CodeConcession != null;
        }
    }
}
