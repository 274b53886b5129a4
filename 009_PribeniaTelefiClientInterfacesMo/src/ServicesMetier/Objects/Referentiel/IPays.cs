/*
 * Declares a country as a string-keyed reference object that carries INSEE and ISO codes, a label
 * and a France check.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IPays : IRefObject<string, string, IPays>
    {
        string CodeInsee { get; }

        string CodeIso { get; }

        string Libelle { get; }

        bool EstFrance();
    }
}
