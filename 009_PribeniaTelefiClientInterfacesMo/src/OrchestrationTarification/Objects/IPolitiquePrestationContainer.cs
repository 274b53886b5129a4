using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Conteneur de politiques prestations
    /// </summary>
    public interface IPolitiquePrestationContainer
    {
        /// <summary>
        /// Retourne la liste des politiques prestations
        /// </summary>
        /// <returns>La liste des politiques prestations</returns>
        List<PolitiquePrestation> GetPolitiquesPrestations();

        /// <summary>
        /// Retourne la liste des politiques prestations normales
        /// </summary>
        /// <returns>La liste des politiques prestations normales</returns>
        List<PolitiquePrestation> GetPolitiquesPrestationsNormales();

        /// <summary>
        /// Retourne la liste des politiques prestations promos
        /// </summary>
        /// <returns>La liste des politiques prestations promos</returns>
        List<PolitiquePrestation> GetPolitiquesPrestationsPromos();

        /// <summary>
        /// Retourne la politique prestation en fonction de l'identifiant
        /// </summary>
        /// <param name="idPolitiquePrestation">Identifiant de la politique prestation</param>
        /// <returns>La politique prestation correspondante ou null</returns>
        PolitiquePrestation GetPolitiquePrestation(string idPolitiquePrestation);

        /// <summary>
        /// Retourne le conteneur de polpres en fonction du marché
        /// </summary>
        /// <param name="marche">Objet contenant les information du marché </param>
        /// <returns>Un container de politique prestation contenant les polpres qui correspondent au marché</returns>
        IPolitiquePrestationContainer GetContainerParMarche(IMarche marche);

        /// <summary>
        /// Fusionne le conteneur avec un conteneur spécifié
        /// </summary>
        /// <param name="politiquePrestationContainer">Conteneur spécifié</param>
        /// <returns>Le conteneur fusionné</returns>
        IPolitiquePrestationContainer MergeContainer(IPolitiquePrestationContainer politiquePrestationContainer);
    }
}
