/*
 * Declares an int-keyed periodicity with a Libelle. It gives the number of months in one period
 * and the number of periods that make up a year.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IPeriodicite : IRefObject<int, int, IPeriodicite>
    {
        string Libelle { get; }
        int NombreMoisDansPeriode { get; }
        int NombrePeriodePourFaireUneAnnee { get; }
    }
}
