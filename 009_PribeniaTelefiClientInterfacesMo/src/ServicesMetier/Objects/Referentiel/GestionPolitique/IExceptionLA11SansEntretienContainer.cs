/*
 * Declares the container for these entries. Its only addition is a test of whether a given
 * apporteur code is present.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IExceptionLA11SansEntretienContainer : IRefObjectContainer<long, long, IExceptionLA11SansEntretien>
    {
        bool ContientApporteur(string codeApporteur);
    }
}
