using Pribenia.Telefi.Bo.Habilitation;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Loads the product sheet URL from codes; null means no sheet was found for that combination.
    /// </summary>
    public interface IFicheProduitPrestationCommercialeDataLoader
    {
        /// <summary>
        /// Retourner l'URL de la fiche produit
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="prestationCommercialeCode"></param>
        /// <param name="societeGestionCode"></param>
        /// <param name="marcheCode"></param>
        /// <param name="etatVehiculeCode"></param>
        /// <param name="marqueCode"></param>
        /// <returns></returns>
        [CanBeNull]
        string ReferentielGetUrlFicheProduitPrestationCommerciale(Utilisateur utilisateur,
            string prestationCommercialeCode, string societeGestionCode, string marcheCode, string etatVehiculeCode,
            string marqueCode);
    }
}
