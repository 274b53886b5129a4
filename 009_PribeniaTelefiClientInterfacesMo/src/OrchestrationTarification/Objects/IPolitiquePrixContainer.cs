using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Défini une interface IPolitiquePrixContainer
    /// </summary>
    public interface IPolitiquePrixContainer
    {
        /// <summary>
        /// Retourne le nombre de politique prix.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Récupère un container de politique prix pour un marché donné
        /// </summary>
        /// <param name="marche"></param>
        /// <returns></returns>
        IPolitiquePrixContainer GetContainerParMarche(IMarche marche);

        /// <summary>
        /// Récupère une politique prix
        /// </summary>
        /// <param name="idPolitiquePrix"></param>
        /// <returns></returns>
        PolitiquePrix GetPolitiquePrix(string idPolitiquePrix);

        /// <summary>
        /// Récupère les politiques prix du container
        /// </summary>
        /// <returns></returns>
        List<PolitiquePrix> GetPolitiquesPrix();

        /// <summary>
        /// Récupère les politiques prix 'normaux' du container
        /// </summary>
        /// <returns></returns>
        List<PolitiquePrix> GetPolitiquesPrixNormales();

        /// <summary>
        /// Récupère les politiques prix promotionnels du container
        /// </summary>
        /// <returns></returns>
        List<PolitiquePrix> GetPolitiquesPrixPromos();

        /// <summary>
        /// Fusionne un autre container avec le container courant
        /// </summary>
        /// <param name="politiquePrixContainer"></param>
        /// <returns></returns>
        IPolitiquePrixContainer MergeContainer(IPolitiquePrixContainer politiquePrixContainer);
    }
}
