using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// A closure with no further action reason type, keyed by string code; it is shown as the motif of a decision.
    /// </summary>
    public interface ITypeSansSuite : IRefObject<string, string, ITypeSansSuite>, IMotif
    {
    }
}
