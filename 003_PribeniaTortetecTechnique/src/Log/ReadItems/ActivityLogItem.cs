/*
 * Serializable record of one activity-log entry, returned by IActivityLogProvider.Read; it holds
 * only get/set properties over private fields, with no validation.
 */
using System;

namespace Pribenia.Tortetec.Technique.Log.ReadItems
{
    /// <summary>
    /// Holds data about an event written to a log
    /// </summary>
    [Serializable]
    public class ActivityLogItem
    {
        #region Attributes
        /// <summary>
        /// Every string field starts as string.Empty, so an unset property reads as empty rather
        /// than null.
        /// </summary>
        private string _appName = string.Empty;
        private string _version = string.Empty;
        private string _hostName = string.Empty;
        private string _clientid = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// With no initializer, an unset Date stays default(DateTime), i.e. DateTime.MinValue.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Action and IdApplicatif mirror the action and IdApplicatif arguments of
        /// IActivityLogProvider.Write.
        /// </summary>
        private string _Action = string.Empty;
        private string _IdApplicatif = string.Empty;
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
        /// <summary>
        /// Corresponds to the clientId argument of IActivityLogProvider.Write.
        /// </summary>
        public string Clientid
        {
            get { return _clientid; }
            set { _clientid = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string Action
        {
            get { return _Action; }
            set { _Action = value; }
        }
        public string IdApplicatif
        {
            get { return _IdApplicatif; }
            set { _IdApplicatif = value; }
        }
        #endregion
    }
}
