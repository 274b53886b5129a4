using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Chargeur de ref objects pour <see cref="IStatutMandat"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ObjectService, typeof(IStatutMandatDataLoader))]
    public class StatutMandatDataLoader : RefObjectDataLoaderAdapter<string, string, IStatutMandat, StatutMandat>, IStatutMandatDataLoader
    {
        /// <summary>
        /// Service métier Telefi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Crée une nouvelle instance de <see cref="StatutMandatDataLoader"/>
        /// </summary>
        /// <param name="serviceMetierTelefi">Service métier Telefi à utiliser pour le chargement des données</param>
        public StatutMandatDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.CodeStatut)
        {
            // The loader is registered as a singleton, so this check runs once at container build
            // time and stops a missing service from surfacing later as a null reference during the
            // first refresh.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// Créé un objet de référence à partir de l'objet de données
        /// </summary>
        /// <param name="dataToAdapt">Donnée à adapter en <see cref="IRefObject{TCode,TValue,TRefObject}"/></param>
        /// <param name="indexOfDataToAdapt">L'index de la donnée à adapter dans l'énumération</param>
        /// <returns><see cref="IRefObject{TCode,TValue,TRefObject}"/> créé à partir de <paramref name="dataToAdapt"/></returns>
        protected override IStatutMandat CreateRefObject(StatutMandat dataToAdapt, int indexOfDataToAdapt)
        {
            // The status code is used as code, value and string code alike, so two statuses with
            // the same code would collide on every key; the order follows the position in the
            // service result and every status is created active.
            return new StatutMandatLocal(dataToAdapt.CodeStatut, dataToAdapt.CodeStatut, dataToAdapt.CodeStatut, indexOfDataToAdapt, true);
        }

        /// <summary>
        /// Définit les métadonnées des propriétés localisée de l'objet
        /// </summary>
        /// <returns>Enumération des métadonnées des propriétés localisées</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // The label is not passed to the constructor; it is exposed through this localized
            // metadata, read from the data object for the culture that was loaded.
            yield return new LocalizedPropertyMetadataFromObject(s => s.Libelle, typeof(string), o => ((StatutMandat)o).Libelle);
        }

        /// <summary>
        /// Chargement des données par le service applicatif
        /// </summary>
        /// <param name="cultureInfo">Culture pour laquelle les données sont recherchées.
        /// Cette culture sera appliqué à la prochaine requête de chargement (LoadXXX) sur le contexte de la métier de l'application
        /// Si cette valeur est <c>null</c>, la culture de l'utilisateur sera utilisée</param>
        /// <returns>Enumération des données chargées par le service applicatif</returns>
        protected override IEnumerable<StatutMandat> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed straight through; a null culture falls back to the user's
            // culture per the parameter documentation above.
            return ServiceMetierTelefi.ReferentielGetAllStatutMandat(cultureInfo);
        }
    }
}
