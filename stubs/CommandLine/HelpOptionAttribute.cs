// Stand-in for the 1.9-style command-line parser: marks the method of the options object that returns the help
// text, shown for -shortName / --longName or when the arguments are invalid. Only the members that the project calls.
using System;

namespace CommandLine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class HelpOptionAttribute : Attribute
    {
        public HelpOptionAttribute(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public string ShortName { get; private set; }

        public string LongName { get; private set; }

        public string HelpText { get; set; }
    }
}
