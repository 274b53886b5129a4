// Stand-in for the 1.9-style command-line parser: marks a public field of the options object as an option
// (-shortName, --longName). Only the members that the project calls.
using System;

namespace CommandLine
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class OptionAttribute : Attribute
    {
        public OptionAttribute(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public string ShortName { get; private set; }

        public string LongName { get; private set; }

        /// <summary>An option marked Required that is absent from the command line makes the parse fail.</summary>
        public bool Required { get; set; }

        public string HelpText { get; set; }
    }
}
