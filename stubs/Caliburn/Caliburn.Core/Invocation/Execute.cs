// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Caliburn.Core.Invocation
{
    /// <summary>
    /// Runs code on the UI thread. The application gives the UI thread's synchronization context
    /// at start-up; from another thread the delegate is sent there and this call waits for it.
    /// On the UI thread itself, or when no UI context was given (no dispatcher: tests, services),
    /// the delegate runs directly.
    /// </summary>
    public static class Execute
    {
        private static SynchronizationContext uiContext;
        private static int uiThreadId;

        public static void InitializeWithUIContext(SynchronizationContext context)
        {
            uiContext = context;
            uiThreadId = context != null ? Thread.CurrentThread.ManagedThreadId : 0;
        }

        public static void OnUIThread(Action action)
        {
            if (action == null) throw new ArgumentNullException("action");

            var context = uiContext;
            if (context == null || Thread.CurrentThread.ManagedThreadId == uiThreadId)
            {
                action();
                return;
            }

            ExceptionDispatchInfo failure = null;
            context.Send(_ =>
            {
                try { action(); }
                catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
            }, null);

            // The exception is handed back to the calling thread, as a direct call would.
            if (failure != null)
                failure.Throw();
        }
    }
}
