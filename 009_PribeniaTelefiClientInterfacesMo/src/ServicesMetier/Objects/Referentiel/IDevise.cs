/*
 * A currency reference object with string type arguments and a display label, Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IDevise : IRefObject<string, string, IDevise>
    {
        string Libelle { get; }
    }
}
