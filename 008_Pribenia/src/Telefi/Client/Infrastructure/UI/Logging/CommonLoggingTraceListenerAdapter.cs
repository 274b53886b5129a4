/*
 * Passes System.Diagnostics trace output to the Common.Logging trace level. Write calls collect
 * text fragments in an instance buffer. WriteLine adds its text and sends the whole buffered line
 * as one trace entry.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Logging
{
	internal class CommonLoggingTraceListenerAdapter : TraceListener
	{
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly StringBuilder Sink = new StringBuilder(2048);

		public override void Write(string message)
		{
			// While trace logging is disabled, fragments are dropped rather than buffered, so the
			// buffer cannot grow.
			if (Logger.IsTraceEnabled)
			{
				Sink.Append(message);
			}
		}

		public override void WriteLine(string message)
		{
			if (Logger.IsTraceEnabled)
			{
				Sink.Append(message);
				// The lambda form builds the string only if the logger actually emits it.
				Logger.Trace(m => m(Sink.ToString()));
				// Clearing the buffer keeps the next line from repeating this one.
				Sink.Length = 0;
			}
		}
	}
}
