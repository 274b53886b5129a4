/*
 * Validates a string property against a regular expression. Blank or whitespace-only values fail
 * before the regex is tried. On failure it adds one validation result, whose message has the
 * property's definition name in place of {0}, and returns false.
 */
using System.Text.RegularExpressions;
using Caliburn.Core.Metadata;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	public class Match : IPropertyValidator<string>, IPropertyChangeAware<string>, IMetadata
	{
		private readonly Regex _regex;

		public Match(string pattern) : this("{0} is not in a valid format.", pattern) {}
		public Match(string message, string pattern)
		{
			Message = message;
			_regex = new Regex(pattern);
		}

		public string Message { get; set; }

		/// <summary>
		/// Returns true only for a non-blank value the regex matches. Regex.IsMatch succeeds on a
		/// match anywhere in the value unless the pattern is anchored, so "a1" passes the pattern
		/// "\d".
		/// </summary>
		public bool Interrogate(IProperty<string> instance)
		{
			string value = instance.Value;
			// A value of "   " fails here even if the pattern would accept whitespace.
			if (string.IsNullOrEmpty(value) || value.Trim().Length < 1)
			{
				AddValidationResult(instance);
				return false;
			}

			if (!_regex.IsMatch(value))
			{
				AddValidationResult(instance);
				return false;
			}
			return true;
		}

		private void AddValidationResult(IProperty<string> instance)
		{
			((ISupportInterrogation)instance).ValidationResults.Add(new ValidationResult(string.Format(Message, instance.Definition.Name), instance));
		}
	}
}
