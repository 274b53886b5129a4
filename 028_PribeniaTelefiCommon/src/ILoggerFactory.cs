/*
 * Declares a factory contract that hands out IPribeniaLog loggers, chosen by type argument or by
 * name.
 */
using Pribenia.Tortetec.Technique.Logging.Log4net;

namespace Pribenia.Telefi.Common
{
    public interface ILoggerFactory
    {
        IPribeniaLog Create<T>();
        IPribeniaLog Create(string name);
    }
}
