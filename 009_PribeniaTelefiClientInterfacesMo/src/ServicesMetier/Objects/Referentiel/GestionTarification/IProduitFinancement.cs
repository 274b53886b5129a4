using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Financing product, keyed by an int code; it links one commercial product, stored as a string
    /// code, with one financing type, stored as an int code.
    /// </summary>
    public interface IProduitFinancement : IRefObject<int, int, IProduitFinancement>
    {
        [NotNull]
        string Libelle { get; }

        [NotNull]
        string ProduitCommercialCode { get; }

        int TypeFinancementCode { get; }

        /// <summary>
        /// Indique si le produit financement est pour un produit commercial donné
        /// </summary>
        /// <param name="produitCommercial"></param>
        /// <returns>true si le produit financement est pour le produit commercial donné, false sinon</returns>
        bool EstPourProduitCommercial(IProduitCommercial produitCommercial);

        /// <summary>
        /// Indique si le produit financement est pour un produit commercial donné
        /// </summary>
        /// <param name="produitCommercialCode"></param>
        /// <returns>true si le produit financement est pour le produit commercial donné, false sinon</returns>
        bool EstPourProduitCommercial(string produitCommercialCode);

        /// <summary>
        /// Indique si le produit financement est pour un type de financement donné
        /// </summary>
        /// <param name="typeFinancement"></param>
        /// <returns>true si le financement est pour le type de financement donné, false sinon</returns>
        bool EstPourTypeFinancement(ITypeFinancement typeFinancement);

        /// <summary>
        /// Indique si le produit financement est pour un type de financement donné
        /// </summary>
        /// <param name="typeFinancementCode"></param>
        /// <returns>true si le financement est pour le type de financement donné, false sinon</returns>
        bool EstPourTypeFinancement(int typeFinancementCode);
    }
}
