/*
 * A language reference object with a display label, shaped like IDevise.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface ILangue : IRefObject<string, string, ILangue>
    {
        string Libelle { get; }
    }
}
