/*
 * Singleton component that exposes one shared static Common.Logging logger, obtained once under a
 * fixed name, so every instance returns the same logger.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class OrchestrationTarificationLoggerMetier
    {
        private static readonly ILog LoggerInternal = LogManager.GetLogger("LoggerMetier.MontageDossier");
        public ILog Logger { get { return LoggerInternal; } }
    }
}
