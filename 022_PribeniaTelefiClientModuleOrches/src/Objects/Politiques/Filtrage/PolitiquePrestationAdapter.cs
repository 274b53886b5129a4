/*
 * Presents a PolitiquePrestation through the IPolitique shape the filters read. It maps Code to
 * IdPolitiquePrestation and forwards each criteria list from the wrapped object at the time it is
 * read. The wrapped instance is a public readonly field so PolitiqueFiltreRunner can unwrap the
 * survivors after filtering.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    public class PolitiquePrestationAdapter : IPolitique
    {
        public readonly PolitiquePrestation PolitiquePrestation;

        /// <summary>
        /// No null check: a null politique is only noticed when a member is read, as a
        /// NullReferenceException.
        /// </summary>
        public PolitiquePrestationAdapter(PolitiquePrestation politiquePrestation)
        {
            PolitiquePrestation = politiquePrestation;
        }

        #region IPolitique Membres

        public string Code
        {
            // The runner's trace and debug messages print this value to identify each politique,
            // so those messages show IdPolitiquePrestation values.
            get { return PolitiquePrestation.IdPolitiquePrestation; }
        }

        public DateTime? DateFinCommercialisation
        {
            get { return PolitiquePrestation.DateFinCommercialisation; }
        }

        public IList<PolitiquePrixPrestationGamme> ListGamme
        {
            get { return PolitiquePrestation.ListGamme; }
        }

        public IList<Marque> ListMarque
        {
            get { return PolitiquePrestation.ListMarque; }
        }

        public IList<PolitiquePrixPrestationModele> ListModele
        {
            get { return PolitiquePrestation.ListModele; }
        }

        public IList<Nature> ListNature
        {
            get { return PolitiquePrestation.ListNature; }
        }

        public IList<Reseau> ListReseau
        {
            get { return PolitiquePrestation.ListReseau; }
        }

        public IList<SocieteGestion> ListSocieteGestion
        {
            get { return PolitiquePrestation.ListSocieteGestion; }
        }

        /// <summary>
        /// Liste des origines liés à la demande.
        /// </summary>
        public IList<Origine> ListOrigine
        {
            get { return PolitiquePrestation.ListOrigine; }
        }

        /// <summary>
        /// Liste des concessions de l'apporteur liés à la demande.
        /// </summary>
        public IList<AffectationConcession> ListConcession
        {
            get { return PolitiquePrestation.ListConcession; }
        }

        /// <summary>
        /// Liste des groupes exclus du tiers liés à la demande. Pas disponible dans le parc PRESTATION
        /// </summary>
        public IList<AffectationGroupe> ListGroupeExclus
        {
            // Always null, so PolitiqueFiltreGroupeExclus, which keeps any politique with a null
            // exclusion list, never removes a prestation politique.
            get { return null; }
        }
        #endregion
    }
}
