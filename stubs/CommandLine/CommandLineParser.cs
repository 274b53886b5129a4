// Stand-in for the 1.9-style command-line parser: fills the public [Option] fields of an options object from
// the arguments. Accepted forms: --long, --long=value, --long value, -s, -s value, -svalue, grouped switches -sd.
// A bool field is a switch (set to true when given), an enum field takes one of its member names, a string field
// takes the value as is. A field that is not given keeps its value. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CommandLine
{
    public class CommandLineParser : ICommandLineParser
    {
        private readonly CommandLineParserSettings _settings;

        public CommandLineParser(CommandLineParserSettings settings)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            _settings = settings;
        }

        public bool ParseArguments(string[] args, object options, TextWriter helpWriter)
        {
            if (args == null) throw new ArgumentNullException("args");
            if (options == null) throw new ArgumentNullException("options");

            var comparison = _settings.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var fields = options.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Select(f => new KeyValuePair<FieldInfo, OptionAttribute>(f, (OptionAttribute)Attribute.GetCustomAttribute(f, typeof(OptionAttribute))))
                .Where(p => p.Value != null)
                .ToList();
            var helpMethod = options.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => Attribute.IsDefined(m, typeof(HelpOptionAttribute)));
            var help = helpMethod == null ? null : (HelpOptionAttribute)Attribute.GetCustomAttribute(helpMethod, typeof(HelpOptionAttribute));

            var given = new HashSet<FieldInfo>();
            bool valid = true;
            bool helpAsked = false;

            for (int i = 0; i < args.Length && valid; i++)
            {
                string arg = args[i] ?? string.Empty;
                if (arg.StartsWith("--", StringComparison.Ordinal) && arg.Length > 2)
                {
                    string name = arg.Substring(2);
                    string value = null;
                    int egal = name.IndexOf('=');
                    if (egal >= 0)
                    {
                        value = name.Substring(egal + 1);
                        name = name.Substring(0, egal);
                    }

                    if (help != null && value == null && string.Equals(help.LongName, name, comparison))
                    {
                        helpAsked = true;
                        continue;
                    }

                    var option = fields.FirstOrDefault(p => p.Value.LongName != null && string.Equals(p.Value.LongName, name, comparison));
                    if (option.Key == null)
                    {
                        valid = false;
                    }
                    else if (option.Key.FieldType == typeof(bool))
                    {
                        // a switch takes no value
                        valid = value == null && Assigne(options, option.Key, true, given);
                    }
                    else
                    {
                        if (value == null)
                        {
                            if (i + 1 >= args.Length) { valid = false; break; }
                            value = args[++i];
                        }
                        valid = Assigne(options, option.Key, value, comparison, given);
                    }
                }
                else if (arg.StartsWith("-", StringComparison.Ordinal) && arg.Length > 1)
                {
                    // one or more short names; a short option taking a value ends the group
                    for (int j = 1; j < arg.Length && valid; j++)
                    {
                        string name = arg[j].ToString();
                        if (help != null && string.Equals(help.ShortName, name, comparison))
                        {
                            helpAsked = true;
                            continue;
                        }

                        var option = fields.FirstOrDefault(p => p.Value.ShortName != null && string.Equals(p.Value.ShortName, name, comparison));
                        if (option.Key == null)
                        {
                            valid = false;
                        }
                        else if (option.Key.FieldType == typeof(bool))
                        {
                            valid = Assigne(options, option.Key, true, given);
                        }
                        else
                        {
                            string value = arg.Substring(j + 1);
                            if (value.Length == 0)
                            {
                                if (i + 1 >= args.Length) { valid = false; break; }
                                value = args[++i];
                            }
                            valid = Assigne(options, option.Key, value, comparison, given);
                            break;
                        }
                    }
                }
                else
                {
                    // no field of the options object takes a bare value
                    valid = false;
                }
            }

            if (valid && fields.Any(p => p.Value.Required && !given.Contains(p.Key)))
            {
                valid = false;
            }

            if (valid && !helpAsked)
            {
                return true;
            }

            var writer = helpWriter ?? _settings.HelpWriter;
            if (helpMethod != null && writer != null)
            {
                writer.Write((string)helpMethod.Invoke(options, null));
            }
            return false;
        }

        private static bool Assigne(object options, FieldInfo field, object value, HashSet<FieldInfo> given)
        {
            field.SetValue(options, value);
            given.Add(field);
            return true;
        }

        private static bool Assigne(object options, FieldInfo field, string value, StringComparison comparison, HashSet<FieldInfo> given)
        {
            Type type = field.FieldType;
            object converti;
            if (type == typeof(string))
            {
                converti = value;
            }
            else if (type.IsEnum)
            {
                // by member name only: a number is not accepted
                string nom = Enum.GetNames(type).FirstOrDefault(n => string.Equals(n, value, comparison));
                if (nom == null) return false;
                converti = Enum.Parse(type, nom);
            }
            else
            {
                try
                {
                    converti = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    return false;
                }
            }
            return Assigne(options, field, converti, given);
        }
    }
}
