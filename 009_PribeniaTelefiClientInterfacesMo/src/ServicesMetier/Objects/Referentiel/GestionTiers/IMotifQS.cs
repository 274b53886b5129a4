/*
 * Describes one IMotifQS reference entry with a Libelle and its own Code string.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface IMotifQS : IRefObject<string, string, IMotifQS>, IRegisterLocalizedData<IMotifQS>
    {
        string Libelle { get; }

        string Code { get; }
    }
}
