using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Container for services, with bulk retrieval in addition to the keyed lookup it inherits.
    /// </summary>
    public interface IServiceContainer : IRefObjectContainer<string, string, IService>
    {
        /// <summary>
        /// Retour la liste de tous les services
        /// </summary>
        /// <returns>List de services</returns>
        List<IService> GetAllServices();

        /// <summary>
        /// Retourner la liste des services selon un Code de service
        /// </summary>
        /// <param name="services"></param>
        /// <returns></returns>
        List<IService> GetServicesByListCodeService(List<string> services);
    }
}
