/*
 * A market reference entry. Code, value, string code, order and active flag are all stored by the
 * base class, and Libelle only re-exposes the inherited Text.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class MarcheLocal : RefObjectBase<string, string, IMarche>, IMarche
    {
        #region Public Constructors

        /// <summary>
        /// Arguments go to the base constructor without any checks.
        /// </summary>
        public MarcheLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #endregion

        #region Public Properties

        public string Libelle
        {
            get { return Text; }
        }

        #endregion
    }
}
