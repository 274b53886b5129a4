/*
 * A periodicity entry whose value is its number of months, with the number of periods per year
 * derived from that value once, in the constructor.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class PeriodiciteLocal : RefObjectBase<int, int, IPeriodicite>, IPeriodicite
    {
        private readonly int _nombrePeriodePourFaireUneAnnee;
        public PeriodiciteLocal(int code, int value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
            // This is integer division. A value of 3 gives 4 and 6 gives 2, while 5 truncates to
            // 2. A value of 0 throws DivideByZeroException.
            _nombrePeriodePourFaireUneAnnee = 12/value;
        }

        /// <summary>
        /// Libellé de la périodicité 
        /// </summary>
        public string Libelle
        {
            // The label comes from the base Text.
            get { return Text; }
        }

        public int NombreMoisDansPeriode
        {
            // The value is read as the month count.
            get { return Value; }
        }

        public int NombrePeriodePourFaireUneAnnee
        {
            get { return _nombrePeriodePourFaireUneAnnee; }
        }
    }
}
