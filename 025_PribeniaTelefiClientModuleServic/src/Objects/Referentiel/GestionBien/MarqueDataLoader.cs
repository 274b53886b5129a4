namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Chargeur de Marque qui charge les Marques
    /// </summary>
    [InversionOfControlComponent(service: typeof(IMarqueDataLoader))]
    public class MarqueDataLoader : RefObjectDataLoaderAdapter<string, string, IMarque, Marque>, IMarqueDataLoader
    {
        #region Champs

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Builder
        /// </summary>
        /// <param name="serviceMetierTelefi">Service Métier TELEFI.</param>
        public MarqueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Méthode pour créer les instances de IMarque à partir des informations de Marque
        /// </summary>
        /// <param name="dataToAdapt">Instance de Marque</param>
        /// <param name="indexOfDataToAdapt">Index de la donnée</param>
        /// <returns>Instance de IMarque</returns>
        protected override IMarque CreateRefObject(Marque dataToAdapt, int indexOfDataToAdapt)
        {
            // Code, text and string code all take the brand code, so Text, and therefore Libelle,
            // shows the code rather than a label.
            string code = dataToAdapt.Code;
            string text = dataToAdapt.Code;
            string stringCode = dataToAdapt.Code;
            // The order is the item's position in the data passed to this method.
            long order = indexOfDataToAdapt;
            // Every loaded brand is marked active, so any filtering by activity has to come from
            // the service query.
            bool active = true;
            return new MarqueLocal(code, text, stringCode, order, active, dataToAdapt.ListMarche, dataToAdapt.ListRestrictionNature, dataToAdapt.NbGammes, dataToAdapt.DureeGarantie);
        }

        /// <summary>
        /// Méthode permettant de récupérer les propriétés localisées du IMarque
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        /// <summary>
        /// Méthode de chargement des données à mapper par l'adapteur courant
        /// </summary>
        /// <param name="cultureInfo">Culture de localisation</param>
        /// <returns>Données non localisées à transformer</returns>
        protected override IEnumerable<Marque> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The service is always queried with market code "A", whatever market is later used
            // for filtering.
            CritereRechercheMgm critere = new CritereRechercheMgm()
            {
                CodeMarche = "A"
            };
            return ServiceMetierTelefi.ReferentielGetAllMarque(cultureInfo, critere);
        }

        #endregion
    }
}
