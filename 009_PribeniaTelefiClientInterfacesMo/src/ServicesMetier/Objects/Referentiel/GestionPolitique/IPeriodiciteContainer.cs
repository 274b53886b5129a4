/*
 * Declares the periodicity container with five named entries. Each has a test taking the object or
 * an int. The container can also report the number of periods per year for a given periodicity.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IPeriodiciteContainer : IRefObjectContainer<int, int, IPeriodicite>
    {
        IPeriodicite Annuel { get; }
        IPeriodicite Bimestriel { get; }
        IPeriodicite Mensuel { get; }
        IPeriodicite Semestriel { get; }
        IPeriodicite Trimestriel { get; }
        bool EstAnnuel(IPeriodicite periodicite);
        /// <summary>
        /// The int overloads take the code type of the int first type argument directly. Their
        /// parameter is named periodicite rather than a ...Code name.
        /// </summary>
        bool EstAnnuel(int periodicite);
        bool EstBimestriel(IPeriodicite periodicite);
        bool EstBimestriel(int periodicite);
        bool EstMensuel(IPeriodicite periodicite);
        bool EstMensuel(int periodicite);
        bool EstSemestriel(IPeriodicite periodicite);
        bool EstSemestriel(int periodicite);
        bool EstTrimestriel(IPeriodicite periodicite);
        bool EstTrimestriel(int periodicite);
        int GetNombrePeriodePourFaireUneAnnee(IPeriodicite periodicite);
    }
}
