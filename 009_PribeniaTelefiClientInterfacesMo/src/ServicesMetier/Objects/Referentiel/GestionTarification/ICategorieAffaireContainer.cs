using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for business categories, with a lookup by the five axes a category is defined on.
    /// </summary>
    public interface ICategorieAffaireContainer : IRefObjectContainer<string, string, ICategorieAffaire>
    {
        /// <summary>
        /// Indique si une catégorie est associée au code 11
        /// </summary>
        /// <param name="categorieAffaire"></param>
        /// <returns>true si une catégorie a le caractère associé au code 11, false sinon</returns>
        bool EstAssocieeALa11(ICategorieAffaire categorieAffaire);

        /// <summary>
        ///     Retourne l'objet correspond aux paramètres
        /// </summary>
        /// <param name="agebien"></param>
        /// <param name="marcheCode"></param>
        /// <param name="produitFinancementCode"></param>
        /// <param name="societeGestionCode"></param>
        /// <param name="typeUsageCode"></param>
        /// <returns>
        ///     ICategorieAffaire: La catégorie concernée
        /// </returns>
        ICategorieAffaire Get(int agebien, string marcheCode, string societeGestionCode, int produitFinancementCode,
            string typeUsageCode);
    }
}
