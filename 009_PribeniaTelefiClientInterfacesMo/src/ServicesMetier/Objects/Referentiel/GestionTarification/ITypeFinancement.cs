using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Financing type, keyed by an int code; it links one financial product, one financial
    /// structure, one buy-back commitment type and one pricing type by their codes.
    /// </summary>
    public interface ITypeFinancement : IRefObject<int, int, ITypeFinancement>
    {
        /// <summary>
        /// Tells whether a step of this financing type can be split.
        /// </summary>
        bool EstPalierSecable { get; }

        [NotNull]
        string Libelle { get; }

        [NotNull]
        string ProduitFinancierCode { get; }

        [NotNull]
        string StructureFinanciereCode { get; }

        [NotNull]
        string TypeEngagementRepriseCode { get; }

        [NotNull]
        string TypeTarificationCode { get; }

        /// <summary>
        /// Indique si le type financement est pour un produit financier donné
        /// </summary>
        /// <param name="produitFinancier"></param>
        /// <returns>true si le type financement est bien pour le produit financier donné, false sinon</returns>
        bool EstTypeFinancementPourProduitFinancier(IProduitFinancier produitFinancier);

        /// <summary>
        ///     Indique si le type financement est pour un produit financier donné
        /// </summary>
        /// <param name="produitFinancierCode"></param>
        /// <returns>true si le type financement est bien pour le produit financier donné, false sinon</returns>
        bool EstTypeFinancementPourProduitFinancier(string produitFinancierCode);

        /// <summary>
        ///     Indique si le type financement est pour un type de structure financiere donné
        /// </summary>
        /// <param name="structureFinanciere"></param>
        /// <returns>true si le type financement est bien pour le type de structure financière donné, false sinon</returns>
        bool EstTypeFinancementPourStructureFinanciere(IStructureFinanciere structureFinanciere);

        /// <summary>
        ///     Indique si le type financement est pour un type de structure financière donné
        /// </summary>
        /// <param name="structureFinanciereCode"></param>
        /// <returns>true si le type financement est bien pour le type de structure financière donné, false sinon</returns>
        bool EstTypeFinancementPourStructureFinanciere(string structureFinanciereCode);

        /// <summary>
        ///     Indique si le type financement est pour un engagement de reprise donné
        /// </summary>
        /// <param name="typeEngagementReprise"></param>
        /// <returns>true si le type financement est bien pour le type engagement de reprise donné, false sinon</returns>
        bool EstTypeFinancementPourTypeEngagementReprise(ITypeEngagementReprise typeEngagementReprise);

        /// <summary>
        ///     Indique si le type financement est pour un engagement de reprise donné
        /// </summary>
        /// <param name="typeEngagementRepriseCode"></param>
        /// <returns>true si le type financement est bien pour le type engagement de reprise donné, false sinon</returns>
        bool EstTypeFinancementPourTypeEngagementReprise(string typeEngagementRepriseCode);

        /// <summary>
        ///     Indique si le type financement est pour un type de tarification donné
        /// </summary>
        /// <param name="typeTarificationCode">le code du type de tarification</param>
        /// <returns>true si le type financement est bien pour le type de tarification donné, false sinon</returns>
        bool EstTypeFinancementPourTypeTarification(string typeTarificationCode);

    }
}
