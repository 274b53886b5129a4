/*
 * Builds the tax reference objects. LoadDatasToAdapt fetches every Taxe for a culture from the
 * business service. CreateRefObject keeps CodeTaxe as code and string code, and converts Valeur
 * into a double rate. Each tax is active. Unlike the other loaders, the list position is kept as
 * the order. The base receives a selector on LibelleTaxe.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(ITaxeDataLoader))]
    public class TaxeDataLoader :
        RefObjectDataLoaderAdapter<string, double, ITaxe, Taxe>,
        ITaxeDataLoader
    {
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// The constructor throws on a null service, so the loader cannot be built without its data
        /// source.
        /// </summary>
        public TaxeDataLoader(
            IServiceMetierTelefi serviceMetierTelefi)
            :
            base(c => c.LibelleTaxe)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
        }

        protected override IEnumerable<Taxe> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllTaxe(cultureInfo);
        }


        /// <summary>
        /// Order stays the position in the loaded list: the third tax returned gets order 2.
        /// </summary>
        protected override ITaxe CreateRefObject(Taxe dataToAdapt, int indexOfDataToAdapt)
        {
            string code = dataToAdapt.CodeTaxe;
            // Starts at 0 and is then filled through TryCast.
            double value = 0;
            string stringCode = dataToAdapt.CodeTaxe;

            long order = indexOfDataToAdapt;
            bool active = true;

            // The conversion's boolean result is not read here.
            dataToAdapt.Valeur.TryCast(out value);

            return new TaxeLocal(code, value, stringCode, order, active);
        }
    }
}
