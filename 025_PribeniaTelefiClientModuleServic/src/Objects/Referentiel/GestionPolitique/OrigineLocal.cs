/*
 * A read-only origin reference entry. Code, text, order and active flag go to the base class. The
 * management company code, network code and selectable flag are kept in readonly fields here and
 * exposed through getters. OrigineContainer.GetAllActiveSelectionnable filters on
 * EstSelectionnable.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class OrigineLocal : RefObjectBase<string, string, IOrigine>, IOrigine
    {
        #region Private Fields

        private readonly bool _estSelectionnable;
        private readonly string _reseauCode;
        private readonly string _societeGestionCode;

        #endregion

        #region Public Constructors

        /// <summary>
        /// No argument is checked: null codes are stored and returned as they are.
        /// </summary>
        public OrigineLocal(string code, string value, string stringCode, long order, bool active, string societeGestionCode, string reseauCode, bool estSelectionnable)
            : base(code, value, stringCode, order, active)
        {
            _societeGestionCode = societeGestionCode;
            _reseauCode = reseauCode;
            _estSelectionnable = estSelectionnable;
        }

        #endregion

        #region Public Properties

        public bool EstSelectionnable
        {
            get { return _estSelectionnable; }
        }

        /// <summary>
        /// Returns the inherited Text, which OrigineDataLoader fills from the service's Libelle.
        /// </summary>
        public string Libelle
        {
            get { return Text; }
        }

        public string ReseauCode
        {
            get { return _reseauCode; }
        }

        public string SocieteGestionCode
        {
            get { return _societeGestionCode; }
        }
        #endregion
    }
}
