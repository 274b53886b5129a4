namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using System;
    using System.Diagnostics;
    using global::Common.Logging;
    using global::Common.Logging.Simple;

    /// <summary>
    /// Petit help permettant de logguer en trace le temps écoulé entre sa création et sa disposition, utilisé dans une instruction "using".
    /// </summary>
    public class ProfileHelper : IDisposable
    {
        private readonly ILog Logger;
        private readonly string MessageFormat;
        private readonly Stopwatch Stopwatch = new Stopwatch();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileHelper"/> class.
        /// </summary>
        /// <param name="logger">Le logger.</param>
        /// <param name="messageFormat">Le format de message avec trace du temps écoulé.</param>
        public ProfileHelper(ILog logger, string messageFormat)
        {
            // A null logger or format falls back to a no-op logger and a default format, so a
            // using block never fails for lack of them.
            this.Logger = logger ?? new NoOpLogger();
            this.MessageFormat = messageFormat ?? "Elapsed: {0}";

            this.Stopwatch.Start();
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Stopwatch.Stop();
            // The format gets the elapsed TimeSpan as {0}. A second Dispose logs the same elapsed
            // time again because the stopwatch stays stopped.
            this.Logger.Trace(m => m(this.MessageFormat, this.Stopwatch.Elapsed));
        }
    }
}
