/*
 * Exposes the document-category reference data as a singleton container. Named accessors fetch
 * fixed categories by code through the base Get. The Est… predicates compare a category, or a code
 * first resolved through Get, against those accessors. The list methods filter the base collection
 * either with these predicates or with each category's own visibility and selection rules. All
 * results come from data supplied by the injected data loader and the refresher passed to the
 * base; this class holds no state of its own.
 */
#region

using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    /// <summary>
    /// Classe contenant les données de type <see cref="ICategoriePiece"/>.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.BusinessObject,
        typeof(ICategoriePieceContainer))]
    public class CategoriePieceContainer : RefObjectContainerBase<int, int, ICategoriePiece>, ICategoriePieceContainer
    {
        #region Constructeurs / Destructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CategoriePieceContainer" />.
        /// </summary>
        /// <param name="refresher">The refresher.</param>
        /// <param name="dataLoader">The data loader.</param>
        public CategoriePieceContainer(RefObjectContainerRefresher refresher, ICategoriePieceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        #endregion Constructeurs / Destructeurs

        #region Accesseurs

        /// <summary>
        /// Each accessor below resolves its category on every read by calling Get with a fixed
        /// code, so it reflects whatever the base container currently holds for that code.
        /// </summary>
        public ICategoriePiece PiecesEtude
        {
            get
            {
                return Get(9);
            }
        }

        public ICategoriePiece PiecesContractuelles
        {
            get
            {
                return Get(1);
            }
        }

        public ICategoriePiece Rib
        {
            get
            {
                return Get(2);
            }
        }

        public ICategoriePiece Identite
        {
            get
            {
                return Get(3);
            }
        }

        public ICategoriePiece Domicile
        {
            get
            {
                return Get(4);
            }
        }

        public ICategoriePiece EmploiEtRevenus
        {
            get
            {
                return Get(5);
            }
        }

        public ICategoriePiece RelevesDeCompte
        {
            get
            {
                return Get(6);
            }
        }

        public ICategoriePiece Apport
        {
            get
            {
                return Get(7);
            }
        }

        public ICategoriePiece InfoVehicule
        {
            get
            {
                return Get(8);
            }
        }

        #endregion Accesseurs

        #region ICategoriePieceContainer Membres

        /// <summary>
        /// The borrower list keeps active categories except the contractual and study ones, that is
        /// codes 1 and 9 according to the accessors.
        /// </summary>
        public IList<ICategoriePiece> GetAllCategoriePourEmprunteur()
        {
            return GetAllActive(c =>
                    !EstCategoriePiecesContractuelles(c) &&
                    !EstCategoriePiecesEtude(c)
                );
        }

        /// <summary>
        /// The co-borrower and guarantor list is narrower than the borrower one: besides codes 1
        /// and 9 it also drops the contribution (7), vehicle info (8) and RIB (2) categories. Each
        /// predicate reads its accessor again for every category it tests.
        /// </summary>
        public IList<ICategoriePiece> GetAllCategoriePourCoEmprunteurEtCaution()
        {
            return GetAllActive(c =>
                    !EstCategoriePiecesContractuelles(c) &&
                    !EstCategorieApport(c) &&
                    !EstCategorieInfosVehicule(c) &&
                    !EstCategorieRib(c) &&
                    !EstCategoriePiecesEtude(c)
                );
        }

        /// <summary>
        /// Comparison is delegated to IsEqualsAndNotNull against the category held for code 9; the
        /// other Est… pairs follow the same pattern with their own accessor.
        /// </summary>
        public bool EstCategoriePiecesEtude(ICategoriePiece categoriePiece)
        {
            return IsEqualsAndNotNull(PiecesEtude, categoriePiece);
        }

        /// <summary>
        /// The code overload first resolves the code with Get and then lets the object overload
        /// decide, so passing 9 gives the same answer as passing the category returned for 9.
        /// </summary>
        public bool EstCategoriePiecesEtude(int categoriePieceCode)
        {
            return EstCategoriePiecesEtude(Get(categoriePieceCode));
        }

        public bool EstCategoriePiecesContractuelles(ICategoriePiece categoriePiece)
        {
            return IsEqualsAndNotNull(PiecesContractuelles, categoriePiece);
        }

        public bool EstCategoriePiecesContractuelles(int categoriePieceCode)
        {
            return EstCategoriePiecesContractuelles(Get(categoriePieceCode));
        }

        public bool EstCategorieApport(ICategoriePiece categoriePiece)
        {
            return IsEqualsAndNotNull(Apport, categoriePiece);
        }

        public bool EstCategorieApport(int categoriePieceCode)
        {
            return EstCategorieApport(Get(categoriePieceCode));
        }

        public bool EstCategorieInfosVehicule(ICategoriePiece categoriePiece)
        {
            return IsEqualsAndNotNull(InfoVehicule, categoriePiece);
        }

        public bool EstCategorieInfosVehicule(int categoriePieceCode)
        {
            return EstCategorieInfosVehicule(Get(categoriePieceCode));
        }

        public bool EstCategorieRib(ICategoriePiece categoriePiece)
        {
            return IsEqualsAndNotNull(Rib, categoriePiece);
        }

        public bool EstCategorieRib(int categoriePieceCode)
        {
            return EstCategorieRib(Get(categoriePieceCode));
        }
        
        /// <summary>
        /// Unlike the borrower lists, this goes through GetAll rather than GetAllActive, and each
        /// category's EstCategorieVisiblePourUtilisateur decides whether the given user may see it.
        /// </summary>
        public IList<ICategoriePiece> GetAll(Utilisateur utilisateur)
        {
            return GetAll(c => c.EstCategorieVisiblePourUtilisateur(utilisateur));
        }

        public IList<ICategoriePiece> GetAllSelectionnablesEnAjout()
        {
            // Keeps the categories that can be selected when adding and orders them by Libelle
            // with an ordinal comparison. Ordinal comparison compares character codes, so for
            // example uppercase letters sort before lowercase ones and accented letters are not
            // folded.
            return GetAll(c => c.EstCategorieSelectionnableEnAjout(), (l, r) => String.Compare(l.Libelle, r.Libelle, StringComparison.Ordinal));
        }

        #endregion ICategoriePieceContainer Membres
    }
}
