/*
 * Declares a string-keyed reference object whose only added member is its Libelle. ICanal refers
 * to it.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IDescriptifCampagne : IRefObject<string, string, IDescriptifCampagne>
    {
        string Libelle { get; }
    }
}
