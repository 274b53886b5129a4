/*
 * Extends the log4net ADO.NET appender so its connection string can be given as the name of an
 * entry in the application's connectionStrings configuration.
 */
using System.Configuration;
using log4net.Appender;
using log4net.Util;


namespace Pribenia.Tortetec.Technique.Logging.Log4net.Appender
{
    class ConnectionStringNameAdoNetAppender : AdoNetAppender
    {
        public string connectionStringName
        {
            // The named entry must exist: a missing name gives a null entry, and ToString then
            // throws.
            set { this.ConnectionString  = ConfigurationManager.ConnectionStrings[value].ToString() ;  }
        }

        public ConnectionStringNameAdoNetAppender():base() 
        {
           
        }       
    }

    
}
