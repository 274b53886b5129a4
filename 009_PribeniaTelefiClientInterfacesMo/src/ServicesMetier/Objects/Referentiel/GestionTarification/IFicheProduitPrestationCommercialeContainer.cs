using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Unlike the other containers, this one does not inherit IRefObjectContainer; lookup goes
    /// through Get only.
    /// </summary>
    public interface IFicheProduitPrestationCommercialeContainer
    {
        /// <summary>
        /// Recupérer l'objet correspond à l'url de la prestation commerciale
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="prestationCommercialeCode"></param>
        /// <param name="societeGestionCode"></param>
        /// <param name="marche"></param>
        /// <param name="etatBien"></param>
        /// <param name="marque"></param>
        /// <returns></returns>
        IFicheProduitPrestationCommerciale Get(Utilisateur utilisateur, string prestationCommercialeCode,
            string societeGestionCode, IMarche marche, IEtatVehicule etatBien, GestionBien.IMarque marque);
    }
}
