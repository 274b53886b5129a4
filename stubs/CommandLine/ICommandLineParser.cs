// Stand-in for the 1.9-style command-line parser: the parser's interface. Only the members that the project calls.
using System.IO;

namespace CommandLine
{
    public interface ICommandLineParser
    {
        /// <summary>
        /// Fills the [Option] fields of options from args. Returns false, after writing the [HelpOption] text to
        /// helpWriter, when help is asked for or the arguments are invalid.
        /// </summary>
        bool ParseArguments(string[] args, object options, TextWriter helpWriter);
    }
}
