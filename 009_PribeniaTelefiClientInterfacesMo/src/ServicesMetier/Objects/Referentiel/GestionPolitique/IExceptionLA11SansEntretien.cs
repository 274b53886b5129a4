/*
 * Declares a reference object with long type arguments. Its only added member is the string
 * CodeApporteur.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IExceptionLA11SansEntretien : IRefObject<long, long, IExceptionLA11SansEntretien>
    {
        string CodeApporteur { get; }
    }
}
