using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Serialization;
using Pribenia.Tortetec.Technique.Logging.Log4net;


namespace Pribenia.Telefi.Common.DbInterception
{
    /// <summary>
    /// Indicator Type of DataBase Operation
    /// </summary>
    public enum DbOperationType
    { 
        /// <summary>
        /// Values start at 1, so a default (zero) value matches no operation.
        /// </summary>
        Insert = 0x1,
        Update = 0x2,
        Delete = 0x3,
    }

    /// <summary>
    /// Settings
    /// </summary>
    public static class DbInterceptionSettings
    {
        static DbInterceptionSettings()
        {
            try
            {
                // Only a case-insensitive "true" enables tracking; a missing key, empty value or
                // any other text leaves it disabled.
                IsEnabled = string.Equals(ConfigurationManager.AppSettings["DbInterception::IsEnabled"], "true", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Any failure while reading configuration falls back to disabled rather than
                // breaking type initialization.
                IsEnabled = false;
            }
        }

        /// <summary>
        /// Enabled DB Interception(default false).
        /// </summary>
        public static bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The event arguments used for an intercepted db operation
    /// </summary>
    public sealed class DbOperationInterceptedEventArgs : EventArgs
    {
        public DbOperationInterceptedEventArgs(DbOperationItem dbOperationItem)
        {
            DbOperationItem = dbOperationItem;
        }

        public DbOperationItem DbOperationItem { get; private set;}
    }

    /// <summary>
    /// Db Operation Item
    /// </summary>
    public class DbOperationItem
    {
        /// <summary>
        /// Entity/table Name
        /// </summary>
        public string Entity { get; set; }

        /// <summary>
        /// Primary Key Value or Key Values.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// Indicator of Db Operation Type
        /// </summary>
        public DbOperationType Type { get; set; }
    }

    /// <summary>
    /// Db Operation Message
    /// </summary>
    [Serializable]
    [DataContract]
    public class DbOperationMessage
    {
        [DataMember]
        public string CleInfoTrace { get; set; }

        /// <summary>
        /// Keys are table names; each set holds that table's deleted record keys, so a key repeated
        /// within one message is kept once.
        /// </summary>
        [DataMember]
        public Dictionary<string, HashSet<object>> Delete { get; set; }
        
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Same layout as Delete, for inserted record keys.
        /// </summary>
        [DataMember]
        public Dictionary<string, HashSet<object>> Insert { get; set; }

        [DataMember]
        public string OperationName { get; set; }

        [DataMember]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Same layout as Delete, for updated record keys.
        /// </summary>
        [DataMember]
        public Dictionary<string, HashSet<object>> Update { get; set; }
    }
}
