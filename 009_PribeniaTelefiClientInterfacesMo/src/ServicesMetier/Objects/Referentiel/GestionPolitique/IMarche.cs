/*
 * Declares a string-keyed market whose only added member is its Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IMarche : IRefObject<string, string, IMarche>
    {
        string Libelle { get; }
    }
}
