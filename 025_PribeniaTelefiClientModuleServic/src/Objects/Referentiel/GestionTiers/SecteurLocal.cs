using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Classe représentant la donnée locale d'un secteur.
    /// </summary>
    public class SecteurLocal : RefObjectBase<string, string, ISecteur>, ISecteur
    {
        #region Fields
        /// <summary>
        /// Liste des codes des sous types de tiers auxquels est rattachée ce secteur.
        /// </summary>
        private IList<string> _ListCodeSousTypeTiers;
        #endregion

        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="SecteurLocal"/>.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="value">Valeur.</param>
        /// <param name="stringCode">Code en chaine de caractère.</param>
        /// <param name="order">Ordre d'affichage.</param>
        /// <param name="active">L'élément est actif?</param>
        /// <param name="listCodeSousTypeTiers">Liste des codes des sous types de tiers auxquels est rattaché ce secteur.</param>
        public SecteurLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeSousTypeTiers)
            : base(code, value, stringCode, order, active)
        {
            // Kept by reference, not copied. Later changes made by the caller to the list are
            // visible through this sector.
            _ListCodeSousTypeTiers = listCodeSousTypeTiers;
        }
        #endregion

        #region Public members
        /// <summary>
        /// Libelle du secteur.
        /// </summary>
        public string Libelle
        {
            // Text is set by the base class from the value argument, which the loader fills with
            // the business code.
            get { return Text; }
        }

        /// <summary>
        /// Liste des codes des sous types de tiers auxquels est rattaché ce secteur.
        /// </summary>
        public IList<string> ListCodeSousTypeTiers
        {
            // Can be null. EstSecteurPourSousTypeTiers handles null like an empty list.
            get { return _ListCodeSousTypeTiers; }
        }

        /// <summary>
        /// Permet de savoir si le sous type de tiers est lié à ce secteur.
        /// </summary>
        /// <param name="sousTypeTiers">Sous type de tiers.</param>
        /// <returns>True/false.</returns>
        public bool EstSecteurPourSousTypeTiers(ISousTypeTiers sousTypeTiers)
        {
            // No subtype means no match, which keeps the container filter from throwing.
            if (sousTypeTiers == null)
            {
                return false;
            }

            return EstSecteurPourSousTypeTiers(sousTypeTiers.Code);
        }

        /// <summary>
        /// Permet de savoir si le sous type de tiers est lié à ce secteur.
        /// </summary>
        /// <param name="sousTypeTiersCode">Code du sous type de tiers.</param>
        /// <returns>True/false.</returns>
        public bool EstSecteurPourSousTypeTiers(string sousTypeTiersCode)
        {
            // A sector with no attached subtypes is never matched. It does not apply to every
            // subtype.
            if (ListCodeSousTypeTiers == null || ListCodeSousTypeTiers.Count == 0)
            {
                return false;
            }

            // Ordinal, case-sensitive string match through the list's Contains.
            return ListCodeSousTypeTiers.Contains(sousTypeTiersCode);
        }
        #endregion
    }
}
