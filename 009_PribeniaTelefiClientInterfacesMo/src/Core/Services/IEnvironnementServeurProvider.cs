using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Services
{
    /// <summary>
    /// Donne l'environnement du serveur auquel le client est connecté.
    /// </summary>
    public interface IEnvironnementServeurProvider
    {
        EnvironnementServeur EnvironnementServeurEnCours { get; }
    }
}
