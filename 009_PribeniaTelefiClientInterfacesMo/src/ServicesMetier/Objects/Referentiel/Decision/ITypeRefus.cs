using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    /// <summary>
    /// A refusal reason type, keyed by string code; it is shown as the motif of a decision.
    /// </summary>
    public interface ITypeRefus : IRefObject<string, string, ITypeRefus>, IMotif
    {
    }
}
