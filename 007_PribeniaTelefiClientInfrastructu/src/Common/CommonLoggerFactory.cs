/*
 * Marked as a singleton component for the inversion-of-control container, this factory returns a
 * Common.Logging logger obtained from LogManager for the type argument T.
 */
namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeAndLastInterface)]
    public class CommonLoggerFactory : ICommonLoggerFactory
    {
        /// <inheritdoc />
        public global::Common.Logging.ILog Create<T>()
        {
            return global::Common.Logging.LogManager.GetLogger(typeof(T));
        }
    }
}
