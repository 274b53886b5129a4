using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Synchronisateur de données pour les donnée locale des secteurs.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(ISecteurDataLoader))]
    public class SecteurDataLoader : RefObjectDataLoaderAdapter<string, string, ISecteur, Bo.Tiers.Secteur>, ISecteurDataLoader
	{
        #region Fields
        /// <summary>
        /// Service métier TELEFI.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        #endregion

        #region Constructors
        /// <summary>
        /// Intialise une nouvelle instance de type <see cref="SecteurDataLoader"/>.
        /// </summary>
        /// <param name="serviceMetierTelefi">Service métier TELEFI.</param>
        public SecteurDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            // Fails immediately when the dependency is missing, instead of at the first refresh.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region Service protected methods
        /// <summary>
        /// Converti les données issue de la source en élément local.
        /// </summary>
        /// <param name="dataToAdapt">Donnée à convertir.</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément dans la liste fournie par <see cref="RefObjectDataLoaderAdapter{TCode, TStringCode, TElement, TBo}.LoadDatasToAdapt" />.</param>
        /// <returns>
        /// Objet localisé.
        /// </returns>
        protected override ISecteur CreateRefObject(Bo.Tiers.Secteur dataToAdapt, int indexOfDataToAdapt)
        {
            // The code fills code, value and string code together, so sectors are found and
            // labelled by their business code.
            return new SecteurLocal
            (
                dataToAdapt.Code
                , dataToAdapt.Code
                , dataToAdapt.Code
                , indexOfDataToAdapt
                , true
                , dataToAdapt.ListCodeSousTypeTiers
            );
        }

        /// <summary>
        /// Renvoie les propriétés de type Stringportant un attribut <see cref="LocalizedPropertyAttribute"/> sur la classe des données à adapter <typeparamref name="TBo"/>.
        /// </summary>
        /// <returns>
        /// Enumérable sur les attributs des propriétés et leur objet augmenté avec les données accessibles relatives.
        /// </returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty sequence, so no sector property is declared as localized.
            yield break;
        }

        /// <summary>
        /// Charge la liste des données à adapter.
        /// </summary>
        /// <param name="cultureInfo">Culture à utiliser ou configuration régionale. Cette information peut ne pas être nécessaire selon les cas (code métier par exemple) et peut valoir <c>null</c>.</param>
        /// <returns>Enumérable sur les éléments résultat du chargement.</returns>
        /// <exception cref="RefObjectDataLoaderException">Une exception non gérée s'est produite lors du chargement de la donnée depuis sa source.</exception>
        protected override IEnumerable<Bo.Tiers.Secteur> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // A null culture is passed straight to the service, and its result is returned without
            // a null check.
            return ServiceMetierTelefi.ReferentielGetAllSecteur(cultureInfo);
        }
        #endregion
	}
}
