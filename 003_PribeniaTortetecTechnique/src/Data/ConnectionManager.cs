/*
 * Holds the name of the database's connection-string entry, in the form DbHelper's single-name
 * constructor takes.
 */
namespace Pribenia.Tortetec.Technique.Data
{
	public class ConnectionManager
	{
        public static string PRIBENIA_TORTETEC_ConnectionStringName = "PRIBENIA_TORTETEC_DATABASE";
    }
}
