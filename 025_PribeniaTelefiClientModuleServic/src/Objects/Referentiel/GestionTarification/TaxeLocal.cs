/*
 * A tax reference object with a string code and a double value, which Taux returns as the rate.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public class TaxeLocal :
        RefObjectBase<string, double, ITaxe>,
        ITaxe
    {
        public TaxeLocal(
            string code,
            double value,
            string stringCode,
            long order,
            bool active)
            : base(
                code,
                value,
                stringCode,
                order,
                active)
        {
        }

        /// <summary>
        /// Returns the base Value, which TaxeDataLoader fills by converting the tax's Valeur.
        /// </summary>
        public double Taux
        {
            get
            {
                return Value;
            }
        }
    }
}
