/*
 * Builds the metadata lists of the prestations to offer from a PolitiquePrestation and keeps each
 * result in memory under the policy's IdPolitiquePrestation, so an id is converted once per
 * manager instance. GetPrestationMetadata first asks Contains and GetItem for a stored list; on a
 * miss it derives a builder context from the demande, converts the policy, stores the result
 * through DefinitPrestationMetadata and returns it. Later calls with the same id get the stored
 * list whatever demande they pass.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class PrestationMetadataManager
    {
        /// <summary>
        /// Keyed by IdPolitiquePrestation; no shown code removes entries, so stored lists live as
        /// long as the manager.
        /// </summary>
        private readonly IDictionary<string, PrestationMedataItem> PrestationsMetadataParPolitiquePresationId = new Dictionary<string, PrestationMedataItem>();

        /// <summary>
        /// Construit et retourne les métadonnées des prestations à offrir.
        /// </summary>
        /// <param name="politiquePrestation">Prestation au sens du service de politique de prestation.</param>
        /// <param name="demande">DataTransfer de la demande.</param>
        /// <returns>Les métadonnées des prestations à offrir.</returns>
        public List<IPrestationMetadata> GetPrestationMetadata(PolitiquePrestation politiquePrestation, IDemande demande)
        {
            if (politiquePrestation == null)
            {
                throw new ArgumentNullException("politiquePrestation");
            }

            // On a hit the same list instance is returned and the demande is not read at all.
            if (Contains(politiquePrestation))
            {
                return GetItem(politiquePrestation).PrestationMetadata;
            }

            // The context is built only on a miss, so the demande matters only for the first call
            // per id.
            var context = demande.ToPrestationMetadataBuilderContext();
            var prestationsMetadatas = politiquePrestation.ToListOfIPrestationMetadata(context);
            // A null conversion result is stored as an empty list, so later calls for that id get
            // an empty list.
            DefinitPrestationMetadata(politiquePrestation, prestationsMetadatas);

            return prestationsMetadatas;
        }

        /// <summary>
        /// A null policy gives false instead of reaching the dictionary lookup.
        /// </summary>
        private bool Contains(PolitiquePrestation politiquePrestation) { return politiquePrestation != null && PrestationsMetadataParPolitiquePresationId.ContainsKey(politiquePrestation.IdPolitiquePrestation); }

        private void DefinitPrestationMetadata(PolitiquePrestation politiquePrestation, List<IPrestationMetadata> prestationMetadatas)
        {
            if (politiquePrestation == null)
            {
                throw new ArgumentNullException("politiquePrestation");
            }
            // The indexer replaces any existing entry for the id, where Add would throw on a
            // duplicate key.
            PrestationsMetadataParPolitiquePresationId[politiquePrestation.IdPolitiquePrestation] = new PrestationMedataItem
            {
                PrestationMetadata = prestationMetadatas ?? new List<IPrestationMetadata>()
            };
        }

        /// <summary>
        /// Only called after Contains returned true; for an unknown id the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private PrestationMedataItem GetItem(PolitiquePrestation politiquePrestation) { return PrestationsMetadataParPolitiquePresationId[politiquePrestation.IdPolitiquePrestation]; }

        private class PrestationMedataItem
        {
            public List<IPrestationMetadata> PrestationMetadata { get; set; }
        }
    }
}
