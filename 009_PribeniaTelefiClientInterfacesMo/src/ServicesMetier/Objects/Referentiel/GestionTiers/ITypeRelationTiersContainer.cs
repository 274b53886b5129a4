using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Relation-type reference data; each test has a reference overload and a code overload.
    /// </summary>
    public interface ITypeRelationTiersContainer : IRefObjectContainer<string, string, ITypeRelationTiers>
    {
        #region Property

        /// <summary>
        /// Ascendant relation, such as a parent.
        /// </summary>
        ITypeRelationTiers ASCENDANT { get; }

        ITypeRelationTiers CONCUBIN { get; }

        /// <summary>
        /// Spouse relation, kept apart from CONCUBIN.
        /// </summary>
        ITypeRelationTiers CONJOINT { get; }

        /// <summary>
        /// Descendant relation, such as a child.
        /// </summary>
        ITypeRelationTiers DESCENDANT { get; }

        /// <summary>
        /// Company-manager relation.
        /// </summary>
        ITypeRelationTiers DIRIGEANT { get; }

        #endregion


        #region Methodes publiques

        /// <summary>
        /// True for the ascendant relation type.
        /// </summary>
        bool EstAscendant(ITypeRelationTiers typeRelationTiers);

        bool EstAscendant(string typeRelationTiersCode);

        bool EstConcubin(ITypeRelationTiers typeRelationTiers);

        bool EstConcubin(string typeRelationTiersCode);

        /// <summary>
        /// True for the spouse relation; cohabiting partners are tested separately.
        /// </summary>
        bool EstConjoint(ITypeRelationTiers typeRelationTiers);

        bool EstConjoint(string typeRelationTiersCode);

        bool EstDescendant(ITypeRelationTiers typeRelationTiers);

        bool EstDescendant(string typeRelationTiersCode);

        /// <summary>
        /// True for the manager relation type.
        /// </summary>
        bool EstDirigeant(ITypeRelationTiers typeRelationTiers);

        bool EstDirigeant(string typeRelationTiersCode);

        /// <returns>
        /// Retourne la liste de tous les types de relations tiers  actives pour le sous type  tiers concernée en référence.
        /// </returns>
        IList<ITypeRelationTiers> GetAllActive(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Retourne la liste de tous les types de relations tiers actives pour le sous type de tiers concerné par code.
        /// </returns>
        IList<ITypeRelationTiers> GetAllActive(string sousTypeTiersCode);
        #endregion
    }
}
