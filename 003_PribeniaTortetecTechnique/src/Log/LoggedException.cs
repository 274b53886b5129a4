/*
 * Exception that writes itself to the exception log as soon as it is constructed, whether or not
 * it is later thrown. Each constructor captures the current call stack, builds a source text and a
 * stack text, and passes them with the criticity, code, message, login and application id through
 * WriteException to ExceptionLog.Write. The overloads without an inner exception describe the
 * calling frames. The overloads with one log the inner exception's source, target site, message
 * and stack trace instead.
 */
using System;
using System.Diagnostics;

namespace Pribenia.Tortetec.Technique.Log
{
    public class LoggedException : Exception
    {
        private int _errorCode;
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        public LoggedException(Criticity crit, int errorCode, string message)
            : base(message)
        {
            _errorCode = errorCode;

            // File information is requested so that GetFileName works. Frame 0 is this
            // constructor, so the walk below starts at 1, the code that created the exception.
            StackTrace st = new StackTrace(true);

            string stackMessage=string.Empty;
            string source ="";
            for (int iPos = 1; iPos < st.FrameCount; iPos++)
            {
                // The walk stops at the first frame without file information, so the stack text
                // covers only the unbroken run of frames with file info, from the caller outward.
                if (st.GetFrame(iPos).GetFileName() == null)
                    break;
                // Only the part after the last backslash is kept: "C:\src\Foo.cs" gives "Foo.cs".
                // With no backslash, LastIndexOf is -1 and the whole name is kept.
                stackMessage += st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1) + " : " + st.GetFrame(iPos).GetMethod().ToString() + Environment.NewLine;
                // source takes the first file name found, which is the caller's file.
                if (source == string.Empty)
                    source = st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1);
            }
            WriteException(crit, errorCode, message, source + " : " + st.GetFrame(1).GetMethod().ToString(), stackMessage, string.Empty, string.Empty);
        }

        public LoggedException(Criticity crit, int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            _errorCode = errorCode;

            StackTrace st = new StackTrace(true);

            string source = string.Empty;

            // Walks from the outermost frame inward and keeps the first file name found. The
            // result is the outermost frame that has file info, not the direct caller.
            for (int iPos = st.FrameCount - 1; iPos >= 0; iPos--)
            {
                if (st.GetFrame(iPos).GetFileName() != null)
                {
                    source = st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1);
                    break;
                }
            }

            // This overload has no login or application id, so both are logged as empty strings.
            WriteException(crit, errorCode, message, innerException.Source + " - " + source + " : " + innerException.TargetSite.ToString(), innerException.Message + Environment.NewLine + innerException.StackTrace, string.Empty, string.Empty);
        }

        public LoggedException(Criticity crit, int errorCode, string message,string userLogin, string idApplicatif)
            : base(message)
        {
            _errorCode = errorCode;

            StackTrace st = new StackTrace(true);

            string stackMessage = string.Empty;
            string source = "";
            for (int iPos = 1; iPos < st.FrameCount; iPos++)
            {
                if (st.GetFrame(iPos).GetFileName() == null)
                    break;
                stackMessage += st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1) + " : " + st.GetFrame(iPos).GetMethod().ToString() + Environment.NewLine;
                if (source == string.Empty)
                    source = st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1);
            }
            // Same steps as the first constructor, but the given login and application id are
            // logged.
            WriteException(crit, errorCode, message, source + " : " + st.GetFrame(1).GetMethod().ToString(), stackMessage, userLogin, idApplicatif);
        }

        public LoggedException(Criticity crit, int errorCode, string message, Exception innerException,string userLogin, string idApplicatif)
            : base(message, innerException)
        {
            _errorCode = errorCode;

            StackTrace st = new StackTrace(true);

            string source = string.Empty;

            for (int iPos = st.FrameCount - 1; iPos >= 0; iPos--)
            {
                if (st.GetFrame(iPos).GetFileName() != null)
                {
                    source = st.GetFrame(iPos).GetFileName().Substring(st.GetFrame(iPos).GetFileName().LastIndexOf("\\") + 1);
                    break;
                }
            }

            // Same as the second constructor, plus the given login and application id.
            WriteException(crit, errorCode, message, innerException.Source + " - " + source + " : " + innerException.TargetSite.ToString(), innerException.Message + Environment.NewLine + innerException.StackTrace, userLogin, idApplicatif);
        }

        private void WriteException(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif)
        {
            ExceptionLog.Write(criticity, errCode, message, source, stackTrace,login,idApplicatif);
        }
    }
}
