/*
 * Read-only IdentificationBien reference entry: a string-typed IRefObject exposing only a label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier
{
    public interface IIdentificationBien : IRefObject<string, string, IIdentificationBien>
    {
        string Libelle { get; }
    }
}
