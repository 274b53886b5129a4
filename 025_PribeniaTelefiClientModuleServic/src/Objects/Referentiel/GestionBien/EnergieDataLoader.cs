/*
 * Turns the energy records fetched from IServiceMetierTelefi into EnergieLocal reference objects
 * and gives the eight known energy codes a fixed display order. It is registered as the singleton
 * IEnergieDataLoader. Its overrides give the RefObjectDataLoaderAdapter base three things: the
 * fetch step, the conversion of each record with its index, and an empty list of localizable
 * properties.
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

    /// <summary> Chargeur de données du référentiel.</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof (IEnergieDataLoader))]
    public class EnergieDataLoader : RefObjectDataLoaderAdapter<string, string, IEnergie, Energie>, IEnergieDataLoader
    {
        /// <summary>
        /// Business service that LoadDatasToAdapt queries. It is set once in the constructor and is
        /// never null afterwards.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        ///     Constructor
        /// </summary>
        public EnergieDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base((c) => c.Libelle)
        {
            // Fails at construction rather than on the first load, where LoadDatasToAdapt would
            // dereference the missing service.
            if (serviceMetierTelefi == null) throw new ArgumentNullException("serviceMetierTelefi");
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>Crée l'objet référentiel à partir des données récupérées.</summary>
        /// <param name="dataToAdapt">Données à adapter</param>
        /// <param name="indexOfDataToAdapt">Index de l'élément</param>
        /// <returns>Objet du référentiel</returns>
        protected override IEnergie CreateRefObject(Energie dataToAdapt, int indexOfDataToAdapt)
        {
            // The record's Code fills the code, the text and the string code alike. No other field
            // of Energie is read here.
            var code = (dataToAdapt).Code;
            var text = (dataToAdapt).Code;
            string stringCode = (dataToAdapt).Code;

            // The default order is the record's position in the loaded list. The chain below
            // replaces it only for the known codes.
            long order = indexOfDataToAdapt;

            // No energy object is ever created inactive here.
            bool active = true;

            // Known codes get fixed ranks 1 to 8 whatever their position. For example, a Gazole
            // record loaded at index 5 gets order 1, while a code that matches none of the eight
            // keeps its index as its order.
            if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_Gazole) == 0)
            {
                order = 1;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_Essence) == 0)
            {
                order = 2;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_GazGPL) == 0)
            {
                order = 3;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_HybrideDiesel) == 0)
            {
                order = 4;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_HybrideEssence) == 0)
            {
                order = 5;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_Electrique) == 0)
            {
                order = 6;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_Flexfuel) == 0)
            {
                order = 7;
            }
            else if (String.Compare(code, ReferentielCodes.Default.GestionBien_Energie_AutreEnergie) == 0)
            {
                order = 8;
            }

            return new EnergieLocal(code, text, stringCode, order, active);
        }

        /// <summary>
        ///     Retourne les proprietes localisables
        /// </summary>
        /// <returns> les proprietes localisables</returns>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            // An empty sequence, so no property of the energy objects is declared localizable.
            yield break;
        }

        /// <summary>
        ///     Liste des energies
        /// </summary>
        protected override IEnumerable<Energie> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            // The culture passed in is forwarded to the service unchanged.
            return this.ServiceMetierTelefi.ReferentielGetAllEnergie(cultureInfo);
        }
    }
}
