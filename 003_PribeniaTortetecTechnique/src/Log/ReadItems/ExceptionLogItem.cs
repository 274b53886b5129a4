/*
 * Serializable record of one exception-log entry, as returned by IExceptionLogProvider.Read; plain
 * get/set properties over private fields, with no checks or defaults.
 */
using System;

namespace Pribenia.Tortetec.Technique.Log.ReadItems
{
    /// <summary>
    /// Holds data about an event written to the log
    /// </summary>
    [Serializable]
    public class ExceptionLogItem
    {
        #region Attributes
        /// <summary>
        /// Unlike ActivityLogItem, no field is initialized: unset strings read as null, ErrorCode
        /// as 0 and Date as DateTime.MinValue.
        /// </summary>
        private string _appName;
        private string _version;
        private string _hostName;
        private DateTime _date;
        /// <summary>
        /// Corresponds to the errCode argument of IExceptionLogProvider.Write.
        /// </summary>
        private int _errorCode;
        private string _message;
        private string _source;
        private string _stacktrace;
        /// <summary>
        /// Defaults to Criticity.HIGH, the enum's first member with value 0, so an unset item looks
        /// like a high-severity one.
        /// </summary>
        private Criticity _Criticity;
        /// <summary>
        /// LoginUser and IdApplicatif hold the login and idApplicatif arguments passed to
        /// IExceptionLogProvider.Write.
        /// </summary>
        private string _loginUser;
        private string _idApplicatif;
        #endregion

        #region Properties
        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// Holds the stackTrace text passed to Write, kept as a plain string.
        /// </summary>
        public string Stacktrace
        {
            get { return _stacktrace; }
            set { _stacktrace = value; }
        }
        public Criticity Criticity
        {
            get { return _Criticity; }
            set { _Criticity = value; }
        }
        public string LoginUser
        {
            get { return _loginUser; }
            set { _loginUser = value; }
        }
        public string IdApplicatif
        {
            get { return _idApplicatif; }
            set { _idApplicatif = value; }
        }
        #endregion
    }
}
