/*
 * Fails a reference-type property whose value is null. The failure is recorded as a validation
 * result whose message has the property's definition name in place of {0}.
 */
using Caliburn.Core.Metadata;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	public class NotNull<T> : IPropertyValidator<T>, IPropertyChangeAware<T>, IMetadata where T : class
	{
		public NotNull() : this("{0} cannot be null.") {}
		public NotNull(string message)
		{
			Message = message;
		}

		public string Message { get; set; }

		public bool Interrogate(IProperty<T> instance)
		{
			if (instance.Value == null)
			{
				((ISupportInterrogation)instance).ValidationResults.Add(new ValidationResult(string.Format(Message, instance.Definition.Name), instance));
				return false;
			}
			return true;
		}
	}
}
