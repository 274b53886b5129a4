using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Classe représentant la donnée locale d'une profession.
    /// </summary>
    public class ProfessionLocal : RefObjectBase<string, string, IProfession>, IProfession
    {
        #region Fields
        /// <summary>
        /// Liste des codes des sous types de tiers auxquels est rattachée cette profession.
        /// </summary>
        private IList<string> _ListCodeSousTypeTiers;
        #endregion

        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="ProfessionLocal"/>.
        /// </summary>
        /// <param name="code">Code.</param>
        /// <param name="value">Valeur.</param>
        /// <param name="stringCode">Code en chaine de caractère.</param>
        /// <param name="order">Ordre d'affichage.</param>
        /// <param name="active">L'élément est actif?</param>
        /// <param name="listCodeSousTypeTiers">Liste des codes des sous types de tiers auxquels est rattachée cette profession.</param>
        public ProfessionLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeSousTypeTiers)
            : base(code, value, stringCode, order, active)
        {
            // The list is stored as passed, not copied, so a caller that later mutates it changes
            // which subtypes this profession matches.
            _ListCodeSousTypeTiers = listCodeSousTypeTiers;
        }
        #endregion

        #region Public members
        /// <summary>
        /// Libelle de la profession.
        /// </summary>
        public string Libelle
        {
            // Text comes from the base class. The loader passes the business code as value, so
            // this label is that code unless the base class maps it to something else.
            get { return Text; }
        }

        /// <summary>
        /// Liste des codes des sous types de tiers auxquels est rattachée cette profession.
        /// </summary>
        public IList<string> ListCodeSousTypeTiers
        {
            // May be null. The membership checks below treat null the same as an empty list.
            get { return _ListCodeSousTypeTiers; }
        }

        /// <summary>
        /// Permet de savoir si le sous type de tiers est lié à cette profession.
        /// </summary>
        /// <param name="sousTypeTiers">Sous type de tiers.</param>
        /// <returns>True/false.</returns>
        public bool EstProfessionPourSousTypeTiers(ISousTypeTiers sousTypeTiers)
        {
            // A null subtype means no match, so containers can filter with it without throwing.
            if (sousTypeTiers == null)
            {
                return false;
            }

            return EstProfessionPourSousTypeTiers(sousTypeTiers.Code);
        }

        /// <summary>
        /// Permet de savoir si le sous type de tiers est lié à cette profession.
        /// </summary>
        /// <param name="sousTypeTiersCode">Code du sous type de tiers.</param>
        /// <returns>True/false.</returns>
        public bool EstProfessionPourSousTypeTiers(string sousTypeTiersCode)
        {
            // A profession with no subtypes matches nothing. It is never a wildcard for all
            // subtypes.
            if (ListCodeSousTypeTiers == null || ListCodeSousTypeTiers.Count == 0)
            {
                return false;
            }

            // Comparison goes through the list's own Contains, which for strings is an ordinal,
            // case-sensitive match. A null code matches only if the list holds a null entry.
            return ListCodeSousTypeTiers.Contains(sousTypeTiersCode);
        }
        #endregion
    }
}
