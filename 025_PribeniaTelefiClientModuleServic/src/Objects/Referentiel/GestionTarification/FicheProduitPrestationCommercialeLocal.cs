/*
 * An immutable reference object that pairs a product-sheet URL with the four codes it was resolved
 * for. Code, value, string code, order and active flag are kept by the base class. The remaining
 * five strings are stored once in the constructor and exposed through read-only properties. When
 * built by the product-sheet container, all three base identifiers hold the same composite cache
 * key.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	public class FicheProduitPrestationCommercialeLocal : RefObjectBase<string, string, IFicheProduitPrestationCommerciale>, IFicheProduitPrestationCommerciale
    {
        private readonly string _etatVehiculeCode;
        private readonly string _marcheCode;
        private readonly string _marqueCode;
        private readonly string _societeGestionCode;
        /// <summary>
        /// Holds whatever the service returned, with no check on its format.
        /// </summary>
        private readonly string _urlFicheProduit;

        public FicheProduitPrestationCommercialeLocal(string code,
										  string value,
										  string stringCode,
										  long order,
										  bool active,
										  string societeGestionCode,
                                          string marcheCode,
                                          string etatVehiculeCode,
                                          string marqueCode,
                                          string urlFicheProduit)
			: base(code, value, stringCode, order, active)
        {
            // The arguments are stored as given, nulls included; nothing is validated.
            _societeGestionCode = societeGestionCode;
            _marcheCode = marcheCode;
            _etatVehiculeCode = etatVehiculeCode;
            _marqueCode = marqueCode;
            _urlFicheProduit = urlFicheProduit;
        }

        public string EtatVehiculeCode
        {
			get { return _etatVehiculeCode; }
        }

        public string MarcheCode
        {
			get { return _marcheCode; }
        }

        public string MarqueCode
        {
			get { return _marqueCode; }
        }

        public string SocieteGestionCode
        {
			get { return _societeGestionCode; }
        }

        public string UrlFicheProduit
        {
			get { return _urlFicheProduit; }
        }
    }
}
