/*
 * Reference entry for an energy type, built on the shared reference object base and exposing its
 * inherited display text as Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    ///<summary>
    ///</summary>
    public class EnergieLocal : RefObjectBase<string, string, IEnergie>, IEnergie
    {
        public EnergieLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        /// <summary>
        /// Libelle holds no value of its own; it returns the inherited Text.
        /// </summary>
        public string Libelle { get => Text; }
    }
}
