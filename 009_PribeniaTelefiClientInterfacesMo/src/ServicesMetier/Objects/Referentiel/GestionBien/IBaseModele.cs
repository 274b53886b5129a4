/*
 * Declares a vehicle model source as a string-keyed reference object with a read-only label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IBaseModele : IRefObject<string, string, IBaseModele>
    {
        string Libelle { get; }
    }
}
