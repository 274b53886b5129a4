using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Chargeur de ref objects pour <see cref="IEvenement"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ObjectService, typeof(IEvenementDataLoader))]
    public class EvenementDataLoader : RefObjectDataLoaderAdapter<string, string, IEvenement, Evenement>, IEvenementDataLoader
    {
        /// <summary>
        /// Service métier Telefi
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Crée une nouvelle instance de <see cref="EvenementDataLoader"/>
        /// </summary>
        /// <param name="serviceMetierTelefi">Service métier Telefi à utiliser pour le chargement des données</param>
        public EvenementDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.LibelleEvenement)
        {
            // Registered as a singleton, the loader fails at construction rather than on its first
            // load if no service is given.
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
        protected override IEvenement CreateRefObject(Evenement dataToAdapt, int indexOfDataToAdapt)
        {
            // Code and string code are the event code, while the value joins code and label with a
            // space, for example "E01 Relance"; equality on value therefore depends on both parts,
            // and order is the position in the service result.
            return new EvenementLocal(
                dataToAdapt.CodeEvenement,
                dataToAdapt.CodeEvenement + " " + dataToAdapt.LibelleEvenement,
                dataToAdapt.CodeEvenement,
                indexOfDataToAdapt,
                true,
                dataToAdapt.UsageLibre,
                new Range<DateTime>(dataToAdapt.DateDebutValidite, dataToAdapt.DateFinValidite),
                dataToAdapt.LibelleCorpsMail);
        }

        /// <summary>
        /// Définit les métadonnées des propriétés localisée de l'objet
        /// </summary>
        /// <returns>Enumération des métadonnées des propriétés localisées</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No localized property is declared; the label is already baked into the value string.
            yield break;
        }

        /// <summary>
        /// Chargement des données par le service applicatif
        /// </summary>
        /// <param name="cultureInfo">Culture pour laquelle les données sont recherchées.
        /// Cette culture sera appliqué à la prochaine requête de chargement (LoadXXX) sur le contexte de la métier de l'application
        /// Si cette valeur est <c>null</c>, la culture de l'utilisateur sera utilisée</param>
        /// <returns>Enumération des données chargées par le service applicatif</returns>
        protected override IEnumerable<Evenement> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed straight through, so the labels in the values come back in
            // that culture.
            return ServiceMetierTelefi.ReferentielGetAllEvenement(cultureInfo);
        }
    }
}
