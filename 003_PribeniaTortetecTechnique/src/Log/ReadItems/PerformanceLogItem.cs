/*
 * Flat, serializable record of one performance-log entry as read back by both providers; the tree
 * is rebuilt by linking Parentid to another item's Id.
 */
using System;

namespace Pribenia.Tortetec.Technique.Log.ReadItems
{
    /// <summary>
    /// Holds data about an event written to the log
    /// </summary>
    [Serializable]
    public class PerformanceLogItem
    {
        #region Attributes
        /// <summary>
        /// Guid in string form, created with Guid.NewGuid when the entry was saved.
        /// </summary>
        private string _id;
        /// <summary>
        /// Parentid equals Guid.Empty.ToString() for a top-level entry; Read keeps only such
        /// entries, ReadChilds those matching a given Id.
        /// </summary>
        private string _parentid;
        private string _appName;
        private string _version;
        private string _host;
        private DateTime _dateitem;
        /// <summary>
        /// File reads copy Dateitem here; database reads take the separate ExecutionDate column.
        /// </summary>
        private DateTime _executionDate;
        /// <summary>
        /// Duration stored as text, e.g. "1500"; callers must parse it to compare times.
        /// </summary>
        private string _executionTime;
        private string _message;
        #endregion
        #region Properties
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Parentid
        {
            get { return _parentid; }
            set { _parentid = value; }
        }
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
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }
        public DateTime Dateitem
        {
            get { return _dateitem; }
            set { _dateitem = value; }
        }
        public DateTime ExecutionDate
        {
            get { return _executionDate; }
            set { _executionDate = value; }
        }
        public string ExecutionTime
        {
            get { return _executionTime; }
            set { _executionTime = value; }
        }
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        #endregion
    }
}
