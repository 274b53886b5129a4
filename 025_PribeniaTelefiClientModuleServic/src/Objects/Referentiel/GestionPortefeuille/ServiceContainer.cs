#region

using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Représente un conteneur de services Métier.
    /// </summary>   
    [InversionOfControlComponent(typeof(IServiceContainer))]
    public class ServiceContainer :
        RefObjectContainerBase<string, string, IService>, IServiceContainer
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur du conteneur de services Métier.
        /// </summary>
        /// <param name="refresher">Mécanisme de rafraichissement du conteneur.</param>
        /// <param name="dataLoader">Mécanisme de chargement des données du conteneur.</param>
        public ServiceContainer(RefObjectContainerRefresher refresher, IServiceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Actions

        /// <summary>
        /// Récupérer la liste des services.
        /// </summary>
        /// <returns>Liste des services.</returns>
        public List<IService> GetAllServices()
        {
            // Inactive services are left out. A new list is built on every call, so callers may
            // change it without touching the container.
            return GetAllActive().ToList();
        }

        /// <summary>
        /// [T]: Permet de récupérer la liste des services par une liste de Code service. <br />
        /// [P]: services - liste des codes services.
        /// </summary>
        /// <returns>Liste de IService.</returns>
        public List<IService> GetServicesByListCodeService(List<string> services)
        {
            // Only active services are candidates, so a code of an inactive service matches
            // nothing.
            List<IService> servicesAppartenantAux = GetAllActive().ToList();
            List<IService> results = new List<IService>();
            // The result keeps the container's order, not the order of the codes given.
            servicesAppartenantAux.ForEach(service =>
            {
                // Exact, case-sensitive code match. Each service is added at most once, even if
                // its code is listed twice.
                if (services.Contains(service.Code))
                {
                    results.Add(service);
                }
            });
            return results;
        }

        #endregion
    }
}
