/*
 * Declares a delivery mode as a string-keyed reference object with a read-only label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface ILivraison : IRefObject<string, string, ILivraison>
    {
        string Libelle { get; }
    }
}
