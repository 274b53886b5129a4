using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Injecteur de données ExceptionLA11SansEntretien
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AbstractService, typeof(IExceptionLA11SansEntretienDataLoader))]
    public class ExceptionLA11SansEntretienDataLoader : RefObjectDataLoaderAdapter<long, long, IExceptionLA11SansEntretien, Bo.PolPresta.ExceptionLA11SansEntretien>, IExceptionLA11SansEntretienDataLoader
    {
        #region Fields
        
        /// <summary>
        /// Proxy vers les services métiers Télé Fi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExceptionLA11SansEntretienDataLoader"/>.
        /// </summary>
        /// <param name="serviceMetierTelefi">Proxy vers les services métiers Télé Fi.
        /// Ne peut pas être nul.</param>
        public ExceptionLA11SansEntretienDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.IdException)
        {
            // The singleton loader depends on this proxy for every load, so a null proxy fails at
            // construction.
            this.ServiceMetierTelefi = serviceMetierTelefi ?? throw new ArgumentNullException("serviceMetierTelefi");
        }

        #endregion

        /// <summary>
        /// Permet de créer un objet de la référence de données à partir d'un objet de données adaptable.
        /// </summary>
        /// <param name="dataToAdapt">Objet de données a adapter e.g chargé par le <see cref="IRefObjectDataLoader{TCode,TValue,TRef}"/> ou l'<see cref="IRefObjectContainer{TCode,TValue,TRef}"/>.</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément à adapter.</param>
        /// <returns>
        /// Une nouvelle instance de la référence de données.
        /// </returns>
        protected override IExceptionLA11SansEntretien CreateRefObject(Bo.PolPresta.ExceptionLA11SansEntretien dataToAdapt, int indexOfDataToAdapt)
        {
            // The exception identifier serves as code, value and string code; the invariant
            // culture keeps the string code independent of the user's culture, e.g. 1234 stays
            // "1234".
            return new ExceptionLA11SansEntretienLocal(
                code: dataToAdapt.IdException,
                value: dataToAdapt.IdException,
                stringCode: dataToAdapt.IdException.ToString(CultureInfo.InvariantCulture),
                order: indexOfDataToAdapt,
                active: true,
                codeApporteur:dataToAdapt.CodeApporteur
                );
        }

        /// <summary>
        /// Permet d'obtenir les metatatas a appliquer a l'objet localisé de la référence de données
        /// cree a partir de l'objet de données adaptable.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized property is derived from the back end object; only the partner code is
            // carried over.
            return Enumerable.Empty<LocalizedPropertyMetadataFromObject>();
        }

        /// <summary>
        /// Méthode surchargée qui renvoie une liste de données a adapter
        /// </summary>
        /// <param name="cultureInfo">Culture associée qui sera utilisée dans la couche de données.</param>
        /// <returns>Une liste de données a adapter.</returns>
        protected override IEnumerable<Bo.PolPresta.ExceptionLA11SansEntretien> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Entries are kept in the order the back end returns them, since the index becomes the
            // display order; the culture is passed to the service call.
            return ServiceMetierTelefi.ReferentielGetAllExceptionLA11SansEntretien(cultureInfo);
        }
    }
}
