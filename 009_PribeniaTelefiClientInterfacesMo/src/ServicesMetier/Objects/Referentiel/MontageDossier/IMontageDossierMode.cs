/*
 * Read-only MontageDossier mode reference entry: a string-typed IRefObject exposing only a label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier
{
    public interface IMontageDossierMode : IRefObject<string, string, IMontageDossierMode>
    {
        string Libelle { get; }
    }
}
