/*
 * An error reference object with a label; GetMessage takes a params array of arguments for the
 * message text.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IErreur : IRefObject<string, string, IErreur>
    {
        string Libelle { get; }

        string GetMessage(params object[] formatArgs);
    }
}
