using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Implémentation par défaut de l’interface <see cref="IDepreciationMarche"/>
    /// </summary>
    public class DepreciationMarcheLocal : RefObjectBase<string, double?, IDepreciationMarche>, IDepreciationMarche
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DepreciationMarcheLocal"/>
        /// </summary>
        /// <param name="code">Reference object code</param>
        /// <param name="value">Object to store with the specified code</param>
        /// <param name="stringCode">Reference object code as a string type</param>
        /// <param name="order">Order to be used when sorting a list of reference object which:
        ///     greater is this value then greater is this reference object ; 
        ///     lower is this value then lower is this reference object</param>
        /// <param name="active">Active </param>
        /// <param name="marcheCode">Code du marche</param>
        /// <param name="duree">Durée en mois</param>
        public DepreciationMarcheLocal(string code, double? value, string stringCode, long order, bool active, string marcheCode, int? duree) : base(code, value, stringCode, order, active)
        {
            // The market code is fixed at construction because the setter is private. It is the
            // key used by EstDepreciationPourMarche.
            MarcheCode = marcheCode;
            // The duration is in months and may be null. The container sorts on it.
            _duree = duree;
        }

        #endregion

        #region Implémentation des membres de l’interface des dépréciationd des marchés

        /// <summary>
        /// Recupere la durée utilisé pour cette dépréciation
        /// </summary>
        public int? Duree
        {
            get { return _duree; }
        }
        readonly int? _duree;

        /// <summary>
        /// Récupère le code du marché associé à cette dépréciation
        /// </summary>
        public string MarcheCode
        {
            get;
            private set;
        }

        /// <summary>
        /// Détermine si la dépréciation correspond au marche avec le code passé en paramètre
        /// </summary>
        /// <param name="marcheCode">Le code du marché dont on veut les dépréciations associées</param>
        public bool EstDepreciationPourMarche(string marcheCode)
        {
            // The comparison is ordinal only in the sense of string.Compare with the current
            // culture, and it is case-sensitive. Two nulls compare equal, so a null code matches a
            // depreciation with no market.
            return string.Compare(marcheCode, MarcheCode) == 0;
        }

        /// <summary>
        /// Détermine si la dépréciation correspond au marché passé en paramètre
        /// </summary>
        /// <param name="marche">Le marché dont on veut les dépréciations associées</param>
        public bool EstDepreciationPourMarche(IMarche marche)
        {
            // A null market never matches, even though a null code on the other overload would
            // match a depreciation with no market.
            return marche != null && EstDepreciationPourMarche(marche.Code);
        }

        #endregion
    }
}
