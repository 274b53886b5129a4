using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for financing products, looked up along the commercial product and financing type
    /// axes.
    /// </summary>
    public interface IProduitFinancementContainer : IRefObjectContainer<int, int, IProduitFinancement>
    {
        /// <summary>
        /// Retourne un produit de financement actif en fonction de ses deux axes (produit commercial et type de financement).
        /// </summary>
        /// <param name="produitCommercial"></param>
        /// <param name="typeFinancement"></param>
        /// <returns>
        ///     Le produit de financement associé aux deux axes donnés ou null si aucun produit de financement n'est actif sur
        ///     ces deux axes
        /// </returns>
        [CanBeNull]
        IProduitFinancement Get(IProduitCommercial produitCommercial, ITypeFinancement typeFinancement);

        /// <summary>
        /// Retourne l'ensemble des produits de financement correspondant à un produit commercial
        /// </summary>
        /// <param name="produitCommercial"></param>
        /// <returns></returns>
        IList<IProduitFinancement> GetAllActive(IProduitCommercial produitCommercial);


        /// <summary>
        /// Retourne l'ensemble des produits de financement correspondant à un type de financement
        /// </summary>
        /// <param name="typeFinancement"></param>
        /// <returns></returns>
        [NotNull]
        IList<IProduitFinancement> GetAllActive(ITypeFinancement typeFinancement);
    }
}
