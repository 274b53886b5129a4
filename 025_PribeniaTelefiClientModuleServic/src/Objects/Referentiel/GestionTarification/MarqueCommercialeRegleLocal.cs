/*
 * Represents one rule naming a brand code and up to five optional criteria: market, network,
 * management company, third-party type and usage. A null or empty criterion code acts as a
 * wildcard, and the constructor records this once in a presence flag. Each EstPour pair tests one
 * criterion: the interface overload handles a null object and otherwise passes its Code to the
 * string overload. The constructor also fixes Pertinence, a score built from which of three
 * criteria the rule constrains.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification {
    public class MarqueCommercialeRegleLocal : RefObjectBase<int, string, IMarqueCommercialeRegle>, IMarqueCommercialeRegle {
        /// <summary>
        /// Each code field is paired with a flag that is true only when the code is neither null
        /// nor empty. The EstPour methods read the flag, not the string.
        /// </summary>
        private readonly string _marcheCode;

        /// <summary>
        /// par défaut false
        /// </summary>
        private readonly bool AMarcheCode;

        private readonly string _marqueCommercialeCode;
        private readonly int _pertinence;

        private readonly string _reseauCode;

        /// <summary>
        /// par défaut false
        /// </summary>
        private readonly bool AReseauCode;

        private readonly string _societeGestionCode;

        /// <summary>
        /// par défaut false
        /// </summary>
        private readonly bool ASocieteGestionCode;

        private readonly string _typeTiersCode;

        /// <summary>
        /// par défaut false
        /// </summary>
        private readonly bool ATypeTiersCode;

        private readonly string _typeUsageCode;

        /// <summary>
        /// par défaut false
        /// </summary>
        private readonly bool ATypeUsageCode;

        public MarqueCommercialeRegleLocal(int code, string value, string stringCode, long order, bool active,
                                      string marqueCommercialeCode, string marcheCode, string reseauCode,
                                      string societeGestionCode, string typeTiersCode, string typeUsageCode)
            : base(code, value, stringCode, order, active) {
            _marqueCommercialeCode = marqueCommercialeCode;

            _marcheCode = marcheCode;
            AMarcheCode = !string.IsNullOrEmpty(_marcheCode);
            _reseauCode = reseauCode;
            AReseauCode = !string.IsNullOrEmpty(_reseauCode);
            _societeGestionCode = societeGestionCode;
            ASocieteGestionCode = !string.IsNullOrEmpty(_societeGestionCode);
            _typeTiersCode = typeTiersCode;
            ATypeTiersCode = !string.IsNullOrEmpty(_typeTiersCode);
            _typeUsageCode = typeUsageCode;
            ATypeUsageCode = !string.IsNullOrEmpty(_typeUsageCode);
            // Network weighs 4, third-party type 2 and usage 1, so the score runs from 0 to 7. A
            // rule setting network alone outranks one setting the other two, and market and
            // management company add nothing. Example: network and usage set with third-party type
            // empty gives 4 + 0 + 1 = 5.
            _pertinence = (AReseauCode ? 4 : 0) + (ATypeTiersCode ? 2 : 0) + (ATypeUsageCode ? 1 : 0);
        }

        #region IMarqueCommercialeRegle Membres

        public string Libelle {
            // Libelle is the base Text; no separate label is stored.
            get { return Text; }
        }

        public string MarcheCode {
            get { return _marcheCode; }
        }

        public string MarqueCommercialeCode {
            get { return _marqueCommercialeCode; }
        }

        /// <summary>
        /// Pertinence pour le choix de la MarqueCommercaile (ordre sur Valeur)
        /// </summary>
        /// <remarks>0 (peu) à 7 (hyper)</remarks>
        public int Pertinence {
            get { return _pertinence; }
        }

        public string ReseauCode {
            get { return _reseauCode; }
        }

        public string SocieteGestionCode {
            get { return _societeGestionCode; }
        }

        public string TypeTiersCode {
            get { return _typeTiersCode; }
        }

        public string TypeUsageCode {
            get { return _typeUsageCode; }
        }

        public bool EstPourMarche(IMarche marche) {
            // A missing market matches only rules that do not constrain the market. The same holds
            // for the other four object overloads.
            if (marche == null)
                return !AMarcheCode;

            return EstPourMarche(marche.Code);
        }

        public bool EstPourMarche(string marcheCode) {
            // A rule without a market code accepts any value, including null. Otherwise
            // string.Compare, which is culture-sensitive and case-sensitive, must find the two
            // equal. So a null or empty argument never matches a rule that sets a code.
            return !AMarcheCode || string.Compare(MarcheCode, marcheCode) == 0;
        }

        public bool EstPourReseau(IReseau reseau) {
            if (reseau == null)
                return !AReseauCode;

            return EstPourReseau(reseau.Code);
        }

        public bool EstPourReseau(string reseauCode) {
            return !AReseauCode || string.Compare(ReseauCode, reseauCode) == 0;
        }

        public bool EstPourSocieteGestion(ISocieteGestion societeGestion) {
            if (societeGestion == null)
                return !ASocieteGestionCode;

            return EstPourSocieteGestion(societeGestion.Code);
        }

        public bool EstPourSocieteGestion(string societeGestionCode) {
            return !ASocieteGestionCode || string.Compare(SocieteGestionCode, societeGestionCode) == 0;
        }

        public bool EstPourTypeTiers(ITypeTiers typeTiers) {
            if (typeTiers == null)
                return !ATypeTiersCode;

            return EstPourTypeTiers(typeTiers.Code);
        }

        public bool EstPourTypeTiers(string typeTiersCode) {
            return !ATypeTiersCode || string.Compare(TypeTiersCode, typeTiersCode) == 0;
        }

        public bool EstPourTypeUsage(ITypeUsage typeUsage) {
            if (typeUsage == null)
                return !ATypeUsageCode;

            return EstPourTypeUsage(typeUsage.Code);
        }

        public bool EstPourTypeUsage(string typeUsageCode) {
            // The same rule applies to usage, the last of the five checks made by the container's
            // GetAllActive.
            return !ATypeUsageCode || string.Compare(TypeUsageCode, typeUsageCode) == 0;
        }

        #endregion
    }
}
