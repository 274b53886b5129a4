namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System.Diagnostics.CodeAnalysis;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Nature du bien
    /// </summary>
    public class NatureBienLocal : RefObjectBase<string, string, INatureBien>, INatureBien
    {
        private readonly string _marcheCode;
        private readonly bool _flagVehiculeMotorise;

        /// <summary>
        ///     Initializes a new instance of the <see cref="NatureBienLocal" /> class.
        /// </summary>
        /// <param name="code">Id ou code de l'objet.</param>
        /// <param name="value">Valeur associée à l'id ou au code.</param>
        /// <param name="stringCode">Code associée à l'id.</param>
        /// <param name="order">Ordre dans une liste.</param>
        /// <param name="active">Actif.</param>
        /// <param name="marcheCode">Code Marche</param>
        /// <param name="flagVehiculeMotorise">Flag indiquant s'il s'agit d'un véhicule motorisé</param>
        public NatureBienLocal(string code, string value, string stringCode, long order, bool active, string marcheCode, bool flagVehiculeMotorise) : base(code, value, stringCode, order, active)
        {
            // The market code is stored as given. A null value only matches a null argument in
            // EstNatureBienPourMarche.
            _marcheCode = marcheCode;
            _flagVehiculeMotorise = flagVehiculeMotorise;
        }

        #region Propriétés

        /// <summary>
        /// Libelle de la nature de bien
        /// </summary>
        public string Libelle
        {
            get { return Text; }
        }

        /// <summary>
        /// Code Marche
        /// </summary>
        protected string MarcheCode { get { return _marcheCode; } }

        #endregion

        #region Méthodes
        /// <summary>
        /// Test si la Nature de bien est bien pour la Marche en paramére
        /// </summary>
        /// <param name="marcheCode">Code Marche</param>
        /// <returns>True si nature de bien pour marche</returns>
        public bool EstNatureBienPourMarche(string marcheCode)
        {
            // string.Compare here uses culture-sensitive, case-sensitive comparison. Two null
            // values compare equal, and null against any non-null value does not.
            return string.Compare(marcheCode, MarcheCode) == 0;
        }

        /// <summary>
        /// Test si la Nature de bien est bien pour la Marche en paramére
        /// </summary>
        /// <param name="marche">Marche</param>
        /// <returns>True si nature de bien pour marche</returns>
        public bool EstNatureBienPourMarche(IMarche marche)
        {
            // A null market returns false before its code is read.
            return marche != null && EstNatureBienPourMarche(marche.Code);
        }

        /// <summary>
        /// Test si la Nature de bien est bien associée à un véhicule motorisé
        /// </summary>
        /// <returns>True si vehicule motorisé</returns>
        public bool EstNatureBienPourVehiculeMotorise()
        {
            return _flagVehiculeMotorise;
        }
        #endregion
    }
}
