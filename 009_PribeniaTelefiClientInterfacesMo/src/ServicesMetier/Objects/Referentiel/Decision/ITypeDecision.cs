/*
 * Declares a decision type as a string-keyed reference object with a read-only label and value.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    public interface ITypeDecision : IRefObject<string, string, ITypeDecision>
    {
        string Libelle { get; }

        string Valeur { get; }
    }
}
