/*
 * Looks up the models that match a registration through the SIV data loader and returns them
 * inside one ModelesSIVLocal, together with the first-registration date and VIN that the loader
 * reports. GetSivModele converts each service model with ToModeleLocal, collects the results by
 * code, and hands the resulting list to ToModelesSIVLocal before sorting it. ModelesSIVLocal keeps
 * that list by reference, so the later sort is what its ModelesAssocies property exposes.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System.Linq;

    /// <summary>
    /// Container modeleSiv
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponent(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.WCF, typeof(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIVContainer))]
    public class ModeleSIVContainer : Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIVContainer
    {
        /// <summary>
        /// Chargeur de donnée
        /// </summary>
        private readonly Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIVDataLoader DataLoader;

        /// <summary>
        /// Cache
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>> Cache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>>();

        /// <summary>
        /// Initialise une nouvelle instance de la classe avec les paramètres spécifiés.
        /// </summary>
        /// <param name="dataLoader">The data loader.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public ModeleSIVContainer(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIVDataLoader dataLoader)
        {
            // The loader is required, and a null throws at construction rather than on the first
            // lookup.
            this.DataLoader = dataLoader ?? throw new System.ArgumentNullException(nameof(dataLoader));
        }

        /// <summary>
        /// Recupérer ModeleSIV.
        /// </summary>
        /// <param name="critere">The critere.</param>
        /// <returns>
        ///   Objets métier ModelesSIV
        /// </returns>
        public Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIV GetSivModele(Bo.Biens.BienRechercheCritere critere)
        {
            // Without a registration, no service call is made and null is returned, the same value
            // as when the loader itself returns nothing.
            if (string.IsNullOrEmpty(critere.Immatriculation))
            {
                return null;
            }

            // The current culture is passed along with the criteria. The result may be null, and
            // its model list may be null or empty.
            var collectionModelesSivBO = this.DataLoader.ReferentielGetSivModele(Client.Infrastructure.Globalization.CultureInfoManager.CurrentCultureInfo, critere);
            var modeleSubLocalCollection = new System.Collections.Generic.Dictionary<int, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>();

            if (collectionModelesSivBO != null && collectionModelesSivBO.Modeles != null && collectionModelesSivBO.Modeles.Any())
            {
                // The order is the position in the service list plus one, so the first model gets
                // 1.
                for (int i = 0; i < collectionModelesSivBO.Modeles.Count; i++)
                {
                    Bo.Biens.Modele modele = collectionModelesSivBO.Modeles[i];
                    ModeleLocal modeleSubLocal = this.ToModeleLocal(modele, i + 1);
                    // Dictionary.Add throws ArgumentException if two models share a code, and a
                    // null model fails inside ToModeleLocal. Unlike the list loading in
                    // ModeleContainer, neither case is skipped here.
                    modeleSubLocalCollection.Add(modele.Code, modeleSubLocal);
                }
            }

            // The list is filled from the dictionary values and is the same instance that is later
            // given to the wrapper.
            var modelesSIvLocale = new System.Collections.Generic.List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>(modeleSubLocalCollection.Values);
            if (collectionModelesSivBO != null)
            {
                // The wrapper is created before the sort, but because it holds this same list, the
                // sort below still reaches callers through ModelesAssocies. A collection with no
                // models gives a wrapper whose list is empty but whose date and VIN are still set.
                var collectionModelesSivLocal = this.ToModelesSIVLocal(collectionModelesSivBO.DateMiseEnCirculation, modelesSIvLocale, collectionModelesSivBO.CodeVIN);

                if (collectionModelesSivBO.Modeles != null && collectionModelesSivBO.Modeles.Any())
                {
                    // The sort is by Libelle using string.CompareTo, which uses the current
                    // culture, and it runs only when the service supplied models.
                    modelesSIvLocale.Sort((l, r) =>
                    {
                        return l.Libelle.CompareTo(r.Libelle);
                    });
                }

                return collectionModelesSivLocal;
            }

            // Reached only when the loader returned null.
            return null;
        }

        /// <summary>
        /// Convertit l'objet métier en ObjetLocal
        /// </summary>
        /// <param name="modele">The modele.</param>
        /// <param name="order">The order.</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        private ModeleLocal ToModeleLocal(Pribenia.Telefi.Bo.Biens.Modele modele, long order)
        {
            // The model code fills both the code and the value of the base object, with its text
            // form from ToSafeString as the string code. Options and equipment are copied into new
            // lists, and a null source gives an empty list, so later changes to the service
            // object's lists do not reach the local model.
            return new ModeleLocal(
                modele.Code,
                modele.Code,
                Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfObject.ToSafeString(modele.Code),
                order,
                true,
                modele.CodeCysatix,
                modele.Cylindree,
                modele.EstModeleArgus,
                modele.Energie?.Code,
                modele.Gamme?.Code,
                modele.Generation?.Code,
                modele.CodeJato,
                modele.Libelle,
                modele.LibelleComplementaire,
                modele.LibelleMotorisation,
                modele.Marque?.Code,
                modele.Nature?.Code,
                modele.Ptac,
                modele.Puissance,
                modele.PrixCatalogue,
                modele.Carosserie?.Libelle,
                modele.Carosserie?.Code,
                modele.NbPortes,
                modele.KTMA,
                modele.Co2,
                modele.PuissanceDin,
                modele.NbPlacesAssises,
                modele.IsBoiteAutomatique,
                modele.NbRapports,
                modele.EstModeleComplet,
                modele.LibellePribenia,
                modele.Finition,
                modele.Generation,
                modele.Boite,
                modele.ListEcoTaxe)
            {
                Options = modele.ListOption == null ? new System.Collections.Generic.List<Bo.Biens.Option>() : new System.Collections.Generic.List<Bo.Biens.Option>(modele.ListOption),
                Equipements = modele.ListEquipement == null ? new System.Collections.Generic.List<Bo.Biens.Equipement>() : new System.Collections.Generic.List<Bo.Biens.Equipement>(modele.ListEquipement),
            };
        }

        /// <summary>
        /// Convertit les données SIV en ObjetLocal
        /// </summary>
        /// <param name="dateImmatriculation">La date d'immatriculation.</param>
        /// <param name="modelesSIV">Les modèles associés.</param>
        /// <param name="codeVin">Le code VIN.</param>
        /// <returns>
        /// Objet métier ModelesSIV
        /// </returns>
        private Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIV ToModelesSIVLocal(System.Nullable<System.DateTime> dateImmatriculation, System.Collections.Generic.List<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> modelesSIV, string codeVin)
        {
            // The code, value and order are fixed at 1, so two such objects cannot be told apart
            // by these fields. A null VIN gives an empty string code.
            return new ModelesSIVLocal(
                1,
                1,
                codeVin ?? string.Empty,
                1,
                true,
                dateImmatriculation,
                modelesSIV,
                codeVin);
        }
    }

    /// <summary>
    /// Modele Siv local lors d'un appel source SIV
    /// </summary>
    public class ModelesSIVLocal : Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectBase<int, int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIV>, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIV
    {
        /// <summary>
        /// Set once in the constructor, with the list stored as received rather than copied.
        /// </summary>
        private readonly System.DateTime? _dateImmatriculation;
        private readonly string _codeVin;
        private readonly System.Collections.Generic.List<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> _modelesSIV;

        /// <summary>
        /// The code, value, string code, order and active flag go to RefObjectBase; the other three
        /// arguments are kept as given, nulls included.
        /// </summary>
        public ModelesSIVLocal(
            int code,
            int value,
            string stringCode,
            long order,
            bool active,
            System.Nullable<System.DateTime> dateImmatriculation,
            System.Collections.Generic.List<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> modelesSIV,
            string codeVin)
            : base(code, value, stringCode, order, active)
        {
            this._dateImmatriculation = dateImmatriculation;
            this._modelesSIV = modelesSIV;
            this._codeVin = codeVin;
        }

        public System.Nullable<System.DateTime> DateImmatriculation { get => _dateImmatriculation; }

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes what every other
        /// holder of this object sees.
        /// </summary>
        public System.Collections.Generic.List<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> ModelesAssocies { get => _modelesSIV; }

        /// <summary>
        /// May be null, because ToModelesSIVLocal replaces a null VIN with an empty string only for
        /// the string code, not here.
        /// </summary>
        public string CodeVIN { get => _codeVin; }
    }
}
