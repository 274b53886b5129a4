using System;
using System.Diagnostics.CodeAnalysis;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Référentiel des types contractants.
    /// </summary>
    public interface ITypeContractantContainer : IRefObjectContainer<string, string, ITypeContractant>
    {
        #region Property

        /// <summary>
        /// Craftsman or trader contracting type.
        /// </summary>
        ITypeContractant ArtisanCommercant { get; }

        ITypeContractant EntreprisePrivee { get; }

        ITypeContractant EntreprisePublique { get; }

        /// <summary>
        /// Private-individual contracting type.
        /// </summary>
        ITypeContractant Particulier { get; }

        /// <summary>
        /// Liberal-profession contracting type.
        /// </summary>
        ITypeContractant ProfessionLiberal { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>ArtisanCommercant</c>.
        /// </returns>
        bool EstArtisanCommercant(ITypeContractant typeTiers);

        /// <summary>
        /// Tests a single contracting-type code; the two-code overloads test a party type and
        /// sub-type pair instead.
        /// </summary>
        bool EstArtisanCommercant(string code);

        /// <summary>
        /// Tests a single code for the liberal-profession contracting type.
        /// </summary>
        bool EstProfessionLiberal(string code);

        /// <summary>
        /// Takes the party type code and the sub-type code as a pair, matching the two codes
        /// carried by ITypeContractant.
        /// </summary>
        bool EstArtisanCommercant(string typeTiersCode, string typeSousTiersCode);

        /// <summary>
        /// Pair form of the liberal-profession test.
        /// </summary>
        bool EstProfessionLiberal(string typeTiersCode, string typeSousTiersCode);

        /// <summary>
        /// Pair form of the private-individual test.
        /// </summary>
        bool EstParticulier(string typeTiersCode, string typeSousTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> et <paramref name="typeSousTiersCode"/> correspondent à <c>Entreprise</c>.
        /// </returns>
        bool EstEntreprise(string typeTiersCode, string typeSousTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeContractant"/> est à <c>Entreprise</c>.
        /// </returns>
        bool EstEntreprise(ITypeContractant typeContractant);

        /// <returns>
        /// <c>true</c>, si <paramref name="code"/> est à <c>Entreprise</c>.
        /// </returns>
        [SuppressMessage("Style", "Tir005:les surcharges ne doivent pas se cacher', justification: '<En attente>")]
        bool EstEntreprise(string code);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> et <paramref name="typeSousTiersCode"/> correspondent à <c>EntreprisePrivee</c>.
        /// </returns>
        bool EstEntreprisePrivee(string typeTiersCode, string typeSousTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeContractant"/> est à <c>EntreprisePrivee</c>.
        /// </returns>
        bool EstEntreprisePrivee(ITypeContractant typeContractant);

        /// <summary>
        /// Single-code form of the private-company test.
        /// </summary>
        bool EstEntreprisePrivee(string code);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> et <paramref name="typeSousTiersCode"/> correspondent à <c>EntreprisePublique</c>.
        /// </returns>
        bool EstEntreprisePublique(string typeTiersCode, string typeSousTiersCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeContractant"/> est à <c>EntreprisePublique</c>.
        /// </returns>
        bool EstEntreprisePublique(ITypeContractant typeContractant);

        /// <summary>
        /// Single-code form of the public-company test.
        /// </summary>
        bool EstEntreprisePublique(string code);

        /// <summary>
        /// Compares the contractor and co-contractor types to tell whether they are of the same
        /// party type.
        /// </summary>
        bool EstMemeTypeTiers(ITypeContractant typeContractant, ITypeContractant typeCocontractant);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>Particulier</c>.
        /// </returns>
        bool EstParticulier(ITypeContractant typeTiers);

        /// <returns>
        /// <c>true</c>, si <paramref name="code"/> est à <c>Particulier</c>.
        /// </returns>
        bool EstParticulier(string code);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>PersonnePhysique</c>.
        /// </returns>
        [SuppressMessage("Style", "Tir005:les surcharges ne doivent pas se cacher', justification: '<En attente>")]
        [Obsolete("La notion de personne physique ne doit plus être utilisée: les tests plus précis doivent être utilisé")]
        bool EstPersonnePhysique(ITypeContractant typeTiers);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiersCode"/> est à <c>PersonnePhysique</c>.
        /// </returns>
        [Obsolete("La notion de personne physique ne doit plus être utilisée: les tests plus précis doivent être utilisé")]
        bool EstPersonnePhysique(string typeTiersCode);
        /// <returns>
        /// <c>True</c>, si <paramref name="typeTiersCode"/> est à <c>PersonnePhysiqueNonSalaries</c>.
        /// </returns>
        bool EstPersonnePhysiqueNonSalarie(string typeTiersCode);
        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>PersonnePhysiqueNonSalarie</c>.
        /// </returns>
        bool EstPersonnePhysiqueNonSalarie(ITypeContractant typeTiers);
        /// <returns>
        /// <c>true</c>, si <paramref name="typeTiers"/> est à <c>ProfessionLiberal</c>.
        /// </returns>
        bool EstProfessionLiberal(ITypeContractant typeTiers);
        #endregion
    }
}
