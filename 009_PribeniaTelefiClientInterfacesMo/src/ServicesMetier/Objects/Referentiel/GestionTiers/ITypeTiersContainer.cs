using System.Diagnostics.CodeAnalysis;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Référentiel des types tiers.
    /// </summary>
    public interface ITypeTiersContainer : IRefObjectContainer<string, string, ITypeTiers>
    {
        #region Property

        /// <summary>
        /// Company party type.
        /// </summary>
        ITypeTiers Entreprise { get; }

        /// <summary>
        /// Private-individual party type.
        /// </summary>
        ITypeTiers Particulier { get; }

        /// <summary>
        /// Non-salaried natural-person party type.
        /// </summary>
        ITypeTiers PersonnePhysiqueNonSalarie { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>Entreprise</c>.
        /// </returns>
        bool EstEntreprise(ITypeTiers typeTiers);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> est à <c>Entreprise</c>.
        /// </returns>
        [SuppressMessage("Style", "Tir005:les surcharges ne doivent pas se cacher', justification: '<En attente>")]
        bool EstEntreprise(string typeTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>Particulier</c>.
        /// </returns>
        bool EstParticulier(ITypeTiers typeTiers);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> est à <c>Particulier</c>.
        /// </returns>
        [SuppressMessage("Style", "Tir005:les surcharges ne doivent pas se cacher', justification: '<En attente>")]
        bool EstParticulier(string typeTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>PersonnePhysique</c>.
        /// </returns>
        bool EstPersonnePhysique(ITypeTiers typeTiers);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> est à <c>PersonnePhysique</c>.
        /// </returns>
        bool EstPersonnePhysique(string typeTiersCode);

        /// <returns>
        /// <c>True</c>, si <paramref name="typeTiersCode"/> est à <c>PersonnePhysiqueNonSalarie</c>.
        /// </returns>
        bool EstPersonnePhysiqueNonSalarie(string typeTiersCode);

        /// <summary>
        /// Reference-object overload of the non-salaried natural-person test.
        /// </summary>
        bool EstPersonnePhysiqueNonSalarie(ITypeTiers typeTiers);

        #endregion
    }
}
