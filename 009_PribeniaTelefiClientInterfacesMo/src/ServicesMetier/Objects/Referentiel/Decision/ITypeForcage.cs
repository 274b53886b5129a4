using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// A override reason type, keyed by string code; it is shown as the motif of a decision.
    /// </summary>
    public interface ITypeForcage : IRefObject<string, string, ITypeForcage>, IMotif
    {
    }
}
