/*
 * Declares a vehicle condition as a string-keyed reference object with a read-only label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IEtatVehicule : IRefObject<string, string, IEtatVehicule>
    {
        string Libelle { get; }
    }
}
