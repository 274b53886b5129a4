using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Injecteur de données Service
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AbstractService, typeof (IServiceDataLoader))]
    public class ServiceDataLoader

        : RefObjectDataLoaderAdapter<string, string, IService, CodeLibelle>, IServiceDataLoader
    {
        /// <summary>
        /// Proxy vers les services métiers Télé Fi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;


        /// <summary>
        /// Initialiser une nouvelle instance de la classe <see cref="ServiceDataLoader"/>.
        /// </summary>
        /// <param name="serviceMetierTelefi">Proxy vers les services métiers Télé Fi.
        /// Ne peut pas être nul.</param>
        public ServiceDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(o => o.Libelle)
        {
            // The loader is registered as a singleton and every load goes through this proxy, so a
            // missing proxy is rejected here rather than at the first refresh.
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// Permet de créer un objet de la référence de données à partir d'un objet de données adaptable.
        /// </summary>
        /// <param name="dataToAdapt">Objet de données a adapter e.g chargé par le <see cref="IRefObjectDataLoader{TCode,TValue,TRef}"/> ou l'<see cref="IRefObjectContainer{TCode,TValue,TRef}"/>.</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément à adapter.</param>
        /// <returns>
        /// Une nouvelle instance de la référence de données.
        /// </returns>
        protected override IService CreateRefObject(CodeLibelle dataToAdapt, int indexOfDataToAdapt)
        {
            // Code, value and string code are all the service code, so lookups by either key find
            // the same entry; the label comes from the Libelle selector given to the base
            // constructor.
            return new ServiceLocal(
                code: dataToAdapt.Code,
                value: dataToAdapt.Code,
                stringCode: dataToAdapt.Code,
                order: indexOfDataToAdapt,
                active: true);
        }

        /// <summary>
        /// Permet d'obtenir les metatatas a appliquer a l'objet localisé de la référence de données
        /// cree a partir de l'objet de données adaptable.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            return Enumerable.Empty<LocalizedPropertyMetadataFromObject>();
        }

        /// <summary>
        /// Méthode surchargée qui renvoie une liste de données a adapter
        /// </summary>
        /// <param name="cultureInfo">Culture associée qui sera utilisée dans la couche de données.</param>
        /// <returns>Une liste de données a adapter.</returns>
        protected override IEnumerable<CodeLibelle> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Services are sorted by label before adaptation, so the index passed as display order
            // follows alphabetical label order, not the back end's order.
            return ServiceMetierTelefi.ReferentielGetAllService(cultureInfo).OrderBy(a => a.Libelle);
        }
    }
}
