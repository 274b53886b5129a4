namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Pribenia.Telefi.Bo.PolPrix;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    ///   Loader des frais de gage.
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(IFraisGageDataLoader))]
    public class FraisGageDataLoader : RefObjectDataLoaderAdapter<string, string, IFraisGage, FraisGage>, IFraisGageDataLoader
    {
        /// <summary>
        ///   Service metier.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #region Constructeur(s) / Destructeur

        /// <summary>
        ///   Constructeur
        /// </summary>
        /// <param name="serviceMetierTelefi">Service metier.</param>
        public FraisGageDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle)
        {
            //Verification des parametres.
            if (null == serviceMetierTelefi)
            {
                // The container resolves this loader as a singleton, so a missing service fails
                // here at construction rather than on the first load.
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            //Initialisation des services.
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion

        #region Méthode(s) Abstract

        /// <summary>
        /// Charge les métadonnées de propriétés localisables dépendantes de cet objet.
        /// </summary>
        /// <returns>Aucune métadonnée.</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject>
            GetLocalizedPropertyMetadatas()
        {
            // This type has no localizable properties, so the base class has no dependent metadata
            // to load.
            yield break;
        }

        /// <summary>
        ///   Charge les données à adapter.
        /// </summary>
        /// <returns>Données chargées.</returns>
        protected override IEnumerable<FraisGage> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed straight to the business service, so the rates come back
            // already localized for that culture.
            return this.ServiceMetierTelefi.ReferentielGetAllFraisGage(cultureInfo);
        }

        #endregion

        #region Méthode(s) Protégée(s)

        /// <summary>
        ///   Mappe les données vers la cible.
        /// </summary>
        /// <param name="dataToAdapt">Données à adapter.</param>
        /// <param name="indexOfDataToAdapt">Index de l'objet.</param>
        /// <returns>Objet métier correspondant.</returns>
        protected override IFraisGage CreateRefObject(FraisGage dataToAdapt, int indexOfDataToAdapt)
        {
            // IdFraisGage is used for the code, the value and the string code alike. The base key
            // selector reads Libelle, so it looks up whatever the local object exposes under that
            // name from these arguments.
            return
                new FraisGageLocal(
                    dataToAdapt.IdFraisGage,
                    dataToAdapt.IdFraisGage,
                    dataToAdapt.IdFraisGage,
                    indexOfDataToAdapt,
                    true,
                    dataToAdapt.Montant,
                    dataToAdapt.NombreMois,
                    dataToAdapt.DateValiditeDebut,
                    dataToAdapt.DateValiditeFin);
        }

        #endregion
    }
}
