/*
 * Holds one document category built from raw values. The base keeps the code, value, string code,
 * order and active flag, while this class keeps three visibility flags and an ACQ type string.
 * Libelle is the base Text, and the selection, visibility and third-party checks read only these
 * stored fields plus the user passed in.
 */
#region

using System;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public class CategoriePieceLocal : RefObjectBase<int, int, ICategoriePiece>, ICategoriePiece
    {
        private readonly bool EstVisiblePourAgenceInternal;
        private readonly bool EstVisiblePourApporteurInternal;
        private readonly bool EstVisiblePourClientInternal;
        private readonly string TypeCategorieACQInternal;

        public CategoriePieceLocal(int code, int value, string stringCode, long order, bool active, string typeCategorieACQ, bool estVisiblePourAgence, bool estVisiblePourApporteur, bool estVisiblePourClient)
            : base(code, value, stringCode, order, active)
        {
            TypeCategorieACQInternal = typeCategorieACQ;
            EstVisiblePourAgenceInternal = estVisiblePourAgence;
            EstVisiblePourApporteurInternal = estVisiblePourApporteur;
            EstVisiblePourClientInternal = estVisiblePourClient;
        }

        #region Implementation of ICategoriePiece

        /// <summary>
        /// True only when the category is visible to agencies and not to apporteurs: agence=true
        /// with apporteur=false gives true, while both true gives false.
        /// </summary>
        public bool EstUniquementPourAgence
        {
            get { return !EstVisiblePourApporteurInternal && EstVisiblePourAgenceInternal; }
        }

        public bool EstVisiblePourAgence
        {
            get { return EstVisiblePourAgenceInternal; }
        }

        public bool EstVisiblePourApporteur
        {
            get { return EstVisiblePourApporteurInternal; }
        }

        public bool EstVisiblePourClient
        {
            get { return EstVisiblePourClientInternal; }
        }

        public string Libelle
        {
            get { return Text; }
        }

        public string TypeCategorieACQ
        {
            get { return TypeCategorieACQInternal; }
        }
        /// <summary>
        /// Selection when adding depends on the apporteur flag alone; the agency and client flags
        /// play no part.
        /// </summary>
        public bool EstCategorieSelectionnableEnAjout()
        {
            if (EstVisiblePourApporteurInternal)
                return true;
            return false;
        }
        /// <summary>
        /// The checks run in this order, so a user for whom EstConcession holds gets the apporteur
        /// flag even if EstAgence would also hold. A user matching none of the three gets false,
        /// and the client flag is never consulted here.
        /// </summary>
        public bool EstCategorieVisiblePourUtilisateur(Utilisateur utilisateur)
        {
            if (utilisateur.EstConcession())
                return EstVisiblePourApporteurInternal;
            if (utilisateur.EstAgence())
                return EstVisiblePourAgenceInternal;
            if (utilisateur.EstConcessionMultiSite())
                return EstVisiblePourApporteurInternal;
            return false;
        }

        public bool EstLieeATiers()
        {
            // Uses an ordinal, case-sensitive comparison, and a null type yields false.
            return string.Equals(TypeCategorieACQInternal, "TIERS", StringComparison.Ordinal);
        }

        #endregion
    }
}
