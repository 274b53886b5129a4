/*
 * Declares a string-keyed market rate. Its second type argument and its Taux property are plain
 * doubles.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITauxMarche : IRefObject<string, double, ITauxMarche>
    {
        double Taux { get; }
    }
}
