/*
 * Fails a boolean property whose value is false, for example a box that must be ticked. The
 * failure is recorded as a validation result with the property name as {0}.
 */
using Caliburn.Core.Metadata;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	public class NotFalse : IPropertyValidator<bool>, IPropertyChangeAware<bool>, IMetadata
	{
		public NotFalse() : this("{0} cannot be False.") {}
		public NotFalse(string message)
		{
			Message = message;
		}

		public string Message { get; set; }

		public bool Interrogate(IProperty<bool> instance)
		{
			if (!instance.Value)
			{
				((ISupportInterrogation)instance).ValidationResults.Add(new ValidationResult(string.Format(Message, instance.Definition.Name), instance));
				return false;
			}
			return true;
		}
	}
}
