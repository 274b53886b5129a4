using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// A vehicle range, with the Pribenia code kept next to the key.
    /// </summary>
    public interface IGamme : IRefObject<string, string, IGamme>
    {
        string CodePRIBENIA { get; }
        string Libelle { get; }
    }
}
