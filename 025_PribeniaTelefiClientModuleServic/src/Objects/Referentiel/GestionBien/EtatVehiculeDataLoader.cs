/*
 * Turns the vehicle-state records (EtatBien) fetched from IServiceMetierTelefi into
 * EtatVehiculeLocal reference objects and is registered as the singleton IEtatVehiculeDataLoader.
 * Unlike the energy loader, it applies no special ranking: each object's order is simply its
 * position in the loaded list.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    using IEtatVehicule = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IEtatVehicule;

    /// <summary> Chargeur de données du référentiel.</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof (IEtatVehiculeDataLoader))]
    public class EtatVehiculeDataLoader : RefObjectDataLoaderAdapter<string, string, IEtatVehicule, EtatBien>,
        IEtatVehiculeDataLoader
    {
        /// <summary>
        /// Service queried by LoadDatasToAdapt. It is assigned once and checked for null in the
        /// constructor.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        ///     Constructor
        /// </summary>
        public EtatVehiculeDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base((c) => c.Libelle)
        {
            // Rejects a null service at construction, so a missing dependency shows up before any
            // load.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>Crée l'objet référentiel à partir des données récupérées.</summary>
        /// <param name="dataToAdapt">Données à adapter</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément</param>
        /// <returns>Objet du référentiel</returns>
        protected override IEtatVehicule CreateRefObject(EtatBien dataToAdapt, int indexOfDataToAdapt)
        {
            // The record's Code fills all three identifiers. No other field of EtatBien is read
            // here.
            var code = (dataToAdapt).Code;
            var text = (dataToAdapt).Code;
            string stringCode = (dataToAdapt).Code;

            // The order follows the load order: for example, the third record returned (index 2)
            // gets order 2.
            long order = indexOfDataToAdapt;

            // Every state object is created active.
            bool active = true;

            return new EtatVehiculeLocal(code, text, stringCode, order, active);
        }

        /// <summary>
        ///     Retourne les proprietes localisables
        /// </summary>
        /// <returns> les proprietes localisables</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty sequence, so no property of the state objects is declared localizable.
            yield break;
        }

        /// <summary>
        ///     Liste des etats de bien
        /// </summary>
        protected override IEnumerable<EtatBien> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // Fetches all vehicle states for the given culture from the business service.
            return this.ServiceMetierTelefi.ReferentielGetAllEtatBien(cultureInfo);
        }
    }
}
