/*
 * Declares a string-keyed reference object whose only added member is its Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ICampagne : IRefObject<string, string, ICampagne>
    {
        string Libelle { get; }
    }
}
