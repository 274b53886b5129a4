/*
 * Holds the periodicity reference objects, keyed by an int code, filled by IPeriodiciteDataLoader
 * and refreshed through RefObjectContainerRefresher. The loader gives each entry the same number
 * as code and value, and that value is the month count, so the named properties look up fixed
 * month counts. Each Est test compares its argument with one named entry through the base
 * IsEqualsAndNotNull. Each int overload first resolves the code with Get and then runs the same
 * comparison.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IPeriodiciteContainer))]
    public class PeriodiciteContainer : RefObjectContainerBase<int, int, IPeriodicite>, IPeriodiciteContainer
    {
        public PeriodiciteContainer(RefObjectContainerRefresher refresher, IPeriodiciteDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }


        /// <summary>
        /// Période annuelle
        /// </summary>
        public IPeriodicite Annuel
        {
            // Code 12 is twelve months, so an annual entry yields 12 / 12 = 1 period per year.
            get { return Get(12); }
        }

        /// <summary>
        /// Période bimestrielle
        /// </summary>
        public IPeriodicite Bimestriel
        {
            get { return Get(2); }
        }

        /// <summary>
        /// Période mensuelle
        /// </summary>
        public IPeriodicite Mensuel
        {
            get { return Get(1); }
        }

        /// <summary>
        /// Période semestrielle
        /// </summary>
        public IPeriodicite Semestriel
        {
            get { return Get(6); }
        }

        /// <summary>
        /// Période trimestrielle
        /// </summary>
        public IPeriodicite Trimestriel
        {
            get { return Get(3); }
        }


        /// <summary>
        /// Indique que la périodicité est annuelle
        /// </summary>
        public bool EstAnnuel(IPeriodicite periodicite)
        {
            // This depends on an entry with code 12 being loaded. The Annuel lookup happens on
            // every call, so it reflects the current container content after a refresh.
            return IsEqualsAndNotNull(Annuel, periodicite);
        }

        public bool EstAnnuel(int periodicite)
        {
            // The int is treated as a code, not a month count to compare directly. For example,
            // EstAnnuel(12) resolves Get(12) and compares that object with Annuel.
            return EstAnnuel(Get(periodicite));
        }

        /// <summary>
        /// Indique que la périodicité est bimestrielle
        /// </summary>
        public bool EstBimestriel(IPeriodicite periodicite)
        {
            // This compares against the entry with code 2, which is two months per period.
            return IsEqualsAndNotNull(Bimestriel, periodicite);
        }

        public bool EstBimestriel(int periodicite)
        {
            return EstBimestriel(Get(periodicite));
        }
        /// <summary>
        /// Indique que la périodicité est mensuelle
        /// </summary>
        public bool EstMensuel(IPeriodicite periodicite)
        {
            return IsEqualsAndNotNull(Mensuel, periodicite);
        }

        public bool EstMensuel(int periodicite)
        {
            return EstMensuel(Get(periodicite));
        }

        /// <summary>
        /// Indique que la périodicité est semestrielle
        /// </summary>
        public bool EstSemestriel(IPeriodicite periodicite)
        {
            return IsEqualsAndNotNull(Semestriel, periodicite);
        }

        public bool EstSemestriel(int periodicite)
        {
            return EstSemestriel(Get(periodicite));
        }

        /// <summary>
        /// Indique que la périodicité est trimestrielle
        /// </summary>
        public bool EstTrimestriel(IPeriodicite periodicite)
        {
            // For example, EstTrimestriel(3) resolves Get(3) and compares it with the Trimestriel
            // entry.
            return IsEqualsAndNotNull(Trimestriel, periodicite);
        }

        public bool EstTrimestriel(int periodicite)
        {
            return EstTrimestriel(Get(periodicite));
        }

        /// <summary>
        /// Returns 0 for a null periodicity instead of throwing, so callers can treat "no
        /// periodicity" as zero periods per year.
        /// </summary>
        public int GetNombrePeriodePourFaireUneAnnee(IPeriodicite periodicite)
        {
            if (periodicite == null)
            {
                return 0;
            }
            // The value was computed once when the entry was built. For a trimestrial entry it is
            // 12 / 3 = 4.
            return periodicite.NombrePeriodePourFaireUneAnnee;
        }
    }
}
