/*
 * Formats an exception and its whole inner-exception chain as text. Each level shows its type,
 * message and stack lines, indented one tab deeper than the level above; a null exception gives an
 * empty string.
 */
using System;
using System.Text;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Infrastructure.Exceptions
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.TypeOnly)]
    public class ExceptionFormatter
    {
        public string ExceptionDetailsString(Exception exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            Exception currentException = exception;
            bool showInnerException = false;
            string tabs = "\t";

            while (currentException != null)
            {
                if (showInnerException)
                {
                    // Indentation has already grown by one here: for the first inner exception,
                    // tabs holds two tabs, so its header and stack lines sit one level under the
                    // outer exception's.
                    sb.Append(tabs).AppendLine().Append(tabs).Append("-> InnerException: ");
                }
                sb.Append('[').Append(currentException.GetType().FullName).Append("]: ").Append(currentException.Message).Append(Environment.NewLine);
                sb.Append(tabs).Append("---------------Stack Trace---------------").Append(Environment.NewLine);
                string stackTrace = currentException.StackTrace ?? string.Empty;
                // Splitting on the newline sequence and dropping empty entries means that an
                // exception which was never thrown, and so has a null stack trace, adds only the
                // banner line.
                foreach (string trace in stackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    sb.Append(tabs).Append(trace).Append(Environment.NewLine);
                }

                showInnerException = true;
                tabs += "\t";
                currentException = currentException.InnerException;
            }

            return sb.ToString();
        }
    }
}
