// Stand-in for the 1.9-style command-line parser: the parser's settings. Only the members that the project calls.
using System.IO;

namespace CommandLine
{
    public class CommandLineParserSettings
    {
        /// <param name="caseSensitive">Whether option names and enum values must match case.</param>
        /// <param name="helpWriter">Where the help text goes when ParseArguments is given no writer (may be null).</param>
        public CommandLineParserSettings(bool caseSensitive, TextWriter helpWriter)
        {
            CaseSensitive = caseSensitive;
            HelpWriter = helpWriter;
        }

        public bool CaseSensitive { get; private set; }

        public TextWriter HelpWriter { get; private set; }
    }
}
