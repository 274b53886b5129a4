using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Loads the IExceptionLA11SansEntretien entries of the reference data for their container.
    /// </summary>
    public interface IExceptionLA11SansEntretienDataLoader : IRefObjectDataLoader<long, long, IExceptionLA11SansEntretien>
    {
    }
}
