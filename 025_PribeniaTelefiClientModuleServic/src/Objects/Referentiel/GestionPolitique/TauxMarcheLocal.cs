/*
 * A market rate reference entry whose double value is exposed as the rate.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class TauxMarcheLocal : RefObjectBase<string, double, ITauxMarche>, ITauxMarche
    {
        public TauxMarcheLocal(string code, double value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        public double Taux
        {
            // The rate is the base Value, as loaded for the entry.
            get { return Value; }
        }
    }
}
