/*
 * Rejects a string property that is null, empty or only whitespace. It records one validation
 * result named after the property and returns false.
 */
using Caliburn.Core.Metadata;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	public class NotBlank : IPropertyValidator<string>, IPropertyChangeAware<string>, IMetadata
	{
		public NotBlank() : this("{0} cannot be blank.") {}
		public NotBlank(string message)
		{
			Message = message;
		}

		public string Message { get; set; }

		public bool Interrogate(IProperty<string> instance)
		{
			string value = instance.Value;
			// Trim().Length < 1 catches values such as "\t " that IsNullOrEmpty lets through.
			if (string.IsNullOrEmpty(value) || value.Trim().Length < 1)
			{
				((ISupportInterrogation)instance).ValidationResults.Add(new ValidationResult(string.Format(Message, instance.Definition.Name), instance));
				return false;
			}
			return true;
		}
	}
}
