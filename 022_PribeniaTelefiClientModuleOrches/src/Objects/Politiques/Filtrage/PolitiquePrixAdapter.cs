/*
 * Presents a PolitiquePrix through the IPolitique shape the filters read. It maps Code to
 * IdPolitiquePrix and forwards every list, the group exclusion list included, from the wrapped
 * object at the time it is read. The wrapped instance is a public readonly field so
 * PolitiqueFiltreRunner can cast back and recover it.
 */
using System;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Biens;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    public class PolitiquePrixAdapter : IPolitique
    {
        public readonly PolitiquePrix PolitiquePrix;
        /// <summary>
        /// No null check: a null politique fails only when a member is first read.
        /// </summary>
        public PolitiquePrixAdapter(PolitiquePrix politiquePrix)
        {
            PolitiquePrix = politiquePrix;
        }

        #region IPolitique Membres
        public string Code
        {
            // The runner logs this value for each politique.
            get { return PolitiquePrix.IdPolitiquePrix; }
        }

        public DateTime? DateFinCommercialisation
        {
            get { return PolitiquePrix.DateFinCommercialisation; }
        }

        public IList<PolitiquePrixPrestationGamme> ListGamme
        {
            get { return PolitiquePrix.ListGamme; }
        }

        public IList<Marque> ListMarque
        {
            get { return PolitiquePrix.ListMarque; }
        }

        public IList<PolitiquePrixPrestationModele> ListModele
        {
            get { return PolitiquePrix.ListModele; }
        }

        public IList<Nature> ListNature
        {
            get { return PolitiquePrix.ListNature; }
        }

        public IList<Reseau> ListReseau
        {
            get { return PolitiquePrix.ListReseau; }
        }

        public IList<SocieteGestion> ListSocieteGestion
        {
            get { return PolitiquePrix.ListSocieteGestion; }
        }

        /// <summary>
        /// Liste des origines liés à la demande.
        /// </summary>
        public IList<Origine> ListOrigine
        {
            get { return PolitiquePrix.ListOrigine; }
        }

        /// <summary>
        /// Liste des concessions de l'apporteur liés à la demande.
        /// </summary>
        public IList<AffectationConcession> ListConcession
        {
            get { return PolitiquePrix.ListConcession; }
        }

        /// <summary>
        /// Liste des groupes exclus liés à la demande.
        /// </summary>
        public IList<AffectationGroupe> ListGroupeExclus
        {
            // Unlike the prestation adapter, this passes the real exclusion list through, so
            // PolitiqueFiltreGroupeExclus can drop price politiques.
            get { return PolitiquePrix.ListGroupeExclus; }
        }
        #endregion
    }
}
