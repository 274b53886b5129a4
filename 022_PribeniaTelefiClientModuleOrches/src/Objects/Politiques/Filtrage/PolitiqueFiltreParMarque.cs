using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    /// <summary>
    /// Filtre les politiques pour retourner uniquement celles qui s'appliquent à une marque données
    /// </summary>
    public class PolitiqueFiltreParMarque : IPolitiqueFiltre
    {
        /// <summary>
        /// Filtre les politiques avec comme critère le code de la marque, il ne doit y en avoir qu'une seule pour chaque type
        /// de PolPrix (selon si HT ou NTC)
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="politiques"></param>
        /// <returns></returns>
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            // Stays empty without a brand, so policies restricted to brands are dropped.
            var code = string.Empty;
            if (PeutExecuterFiltre(demande))
            {
                code = demande.Bien.Marque.Code;
            }

            // An empty or null brand list means the policy applies to every brand.
            return politiques.Where(p =>
                p.ListMarque == null
                || p.ListMarque.Count == 0
                || p.ListMarque.Any(m => m != null && string.Equals(m.Code, code, StringComparison.Ordinal)));
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            return demande?.Bien?.Marque != null;
        }
    }
}
