using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Container of the ISegment entries of the reference data.
    /// </summary>
    public interface ISegmentContainer : IRefObjectContainer<string, string, ISegment>
    {
    }
}
