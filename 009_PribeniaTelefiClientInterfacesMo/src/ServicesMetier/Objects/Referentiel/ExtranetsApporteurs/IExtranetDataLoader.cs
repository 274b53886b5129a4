using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs
{
    /// <summary>
    /// Loads the IExtranet entries of the reference data for their container.
    /// </summary>
    public interface IExtranetDataLoader : IRefObjectDataLoader<string, string, IExtranet>
    {
    }
}
