/*
 * Sends WPF data-binding trace messages of warning level or above to Common.Logging.
 */
using System.Diagnostics;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Logging
{
	public static class DataBindingLogging
	{
		public static void Enabled()
		{
			// Refresh reloads the trace settings before the listener and level are applied.
			PresentationTraceSources.Refresh();
			PresentationTraceSources.DataBindingSource.Listeners.Add(new CommonLoggingTraceListenerAdapter());

			PresentationTraceSources.DataBindingSource.Switch.Level = SourceLevels.Warning;
		}
	}
}
