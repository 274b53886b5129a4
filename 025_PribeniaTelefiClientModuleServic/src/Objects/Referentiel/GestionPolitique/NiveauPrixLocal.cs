/*
 * Holds one immutable price level entry: the base class keeps code, value, string code, order and
 * active flag, and this class adds the ENiveauPrix string and exposes the base Text as Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class NiveauPrixLocal : RefObjectBase<string, string, INiveauPrix>, INiveauPrix
    {
        private readonly string _eNiveauPrix;

        public NiveauPrixLocal(string code, string value, string stringCode, long order, bool active, string eNiveauPrix)
            : base(code, value, stringCode, order, active)
        {
            _eNiveauPrix = eNiveauPrix;
        }

        /// <summary>
        /// Set once by the constructor; the code-based loader gives it the same letter as the code.
        /// </summary>
        public string ENiveauPrix
        {
            get { return _eNiveauPrix; }
        }

        public string Libelle
        {
            get { return Text; }
        }
    }
}
