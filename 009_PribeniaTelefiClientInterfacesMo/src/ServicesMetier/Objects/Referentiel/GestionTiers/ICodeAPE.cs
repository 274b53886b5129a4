/*
 * Describes one APE code entry with a Libelle and a combined ValueWithLibelle string.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface ICodeAPE : IRefObject<string, string, ICodeAPE>, IRegisterLocalizedData<ICodeAPE>
    {
        string Libelle { get; }

        string ValueWithLibelle { get; }
    }
}
