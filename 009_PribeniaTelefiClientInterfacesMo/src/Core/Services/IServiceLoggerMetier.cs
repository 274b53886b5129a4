using Common.Logging;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Services
{
    /// <summary>
    /// Loggers métier, un par domaine fonctionnel.
    /// </summary>
    public interface IServiceLoggerMetier
    {
        ILog LoggerMontageDossier { get; }

        ILog LoggerPortefeuille { get; }

        ILog LoggerOutils { get; }
    }
}
