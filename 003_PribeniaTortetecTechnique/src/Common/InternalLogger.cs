/*
 * Appends timestamped messages to InternalLog.txt in the application base directory, each followed
 * by the calling stack. A static mutex serializes writers across threads. The exception overload
 * joins message, exception message, source and stack trace into one text before logging it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Pribenia.Tortetec.Technique.Common
{
    public class InternalLogger
    {
        private static string _FilePath = AppDomain.CurrentDomain.BaseDirectory + "InternalLog.txt";
        /// <summary>
        /// The mutex is unnamed, so it orders the threads of this process only, not other processes
        /// writing the same file.
        /// </summary>
        private static Mutex _Mutex = new Mutex();

        public static string FilePath
        {
            get { return _FilePath; }
        }

        public static void Write(string message)
        {

            _Mutex.WaitOne();
            try
            {
            string callingMethod = String.Empty;
            // Skipping one frame leaves out Write itself. Each remaining frame becomes a line such
            // as "App.Foo - Save(id name )", listing parameter names only.
            StackTrace sTrace = new StackTrace(1);
            StackFrame[] frames = sTrace.GetFrames();
            foreach (StackFrame frame in frames)
            {
                callingMethod += frame.GetMethod().DeclaringType.FullName + " - " + frame.GetMethod().Name + "(";
                foreach (System.Reflection.ParameterInfo pi in frame.GetMethod().GetParameters())
                {
                    callingMethod += pi.Name + " ";
                }
                callingMethod += ")" + Environment.NewLine;
            }

            using (StreamWriter w = File.AppendText(FilePath))
            {
            w.WriteLine("{0} - {1}" + Environment.NewLine + "{2}",
            DateTime.Now.ToString(), message, callingMethod);
            w.Close();
            }
            }
            finally
            {
            _Mutex.ReleaseMutex();
            }

        }

        public static void Write(string message, Exception ex)
        {
            if (ex != null) Write(message + Environment.NewLine + ex.Message + Environment.NewLine + ex.Source + Environment.NewLine + ex.StackTrace);
            else Write(message);
        }

    }
}
