using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Chargeur de données des réseaux
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IReseauDataLoader))]
    public class ReseauDataLoader : RefObjectDataLoaderAdapter<string, string, IReseau, Reseau>, IReseauDataLoader
    {
        #region Champs

        /// <summary>
        /// Service métier telefi.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReseauDataLoader"/>
        /// </summary>
        public ReseauDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(c => c.Libelle)
        {
            // The loader is registered as a singleton, so a missing service must fail at
            // construction rather than on the first load.
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");

            // Kept for every later call to LoadDatasToAdapt, which reads networks through this
            // service.
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion

        #region Methodes redéfinies

        /// <summary>
        /// Retourne la liste des données sous la forme d’un objet RefObject
        /// </summary>
        /// <param name="dataToAdapt">Données source</param>
        /// <param name="indexOfDataToAdapt">Index de la donnée</param>
        /// <returns>Eléments metier</returns>
        protected override IReseau CreateRefObject(Reseau dataToAdapt, int indexOfDataToAdapt)
        {
            // The network code serves as both the code and the string code, and the position in
            // the loaded list becomes the sort order. Every network is created active.
            // SocGestionCharte is dereferenced with no check, so a network without one throws
            // here.
            return new ReseauLocal(dataToAdapt.CodeReseau, dataToAdapt.Libelle, dataToAdapt.CodeReseau, indexOfDataToAdapt, true, dataToAdapt.CodeMarche, dataToAdapt.CodeMarque, dataToAdapt.IsDefaut, dataToAdapt.SocGestionCharte.Code);
        }

        /// <summary>
        /// Retourne toutes les propriété à traduire.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // No property is translated here, because the labels arrive from the service already
            // loaded for the requested culture.
            yield break;
        }

        /// <summary>
        /// Charge les réseaux à adapter pour la culture donnée.
        /// </summary>
        protected override IEnumerable<Reseau> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture is passed to the service, so the labels returned depend on the culture
            // being loaded.
            return ServiceMetierTelefi.ReferentielGetAllReseau(cultureInfo);
        }

        #endregion
    }
}
