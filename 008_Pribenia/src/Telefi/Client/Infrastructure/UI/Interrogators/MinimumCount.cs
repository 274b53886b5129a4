/*
 * Requires a collection property to hold at least Count items. A null collection counts as too
 * short. The failure message gets the property name as {0} and Count as {1}.
 */
using Caliburn.Core.Metadata;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Interrogators
{
	public class MinimumCount<T> : IPropertyValidator<ICollectionNode<T>>, IPropertyChangeAware<ICollectionNode<T>>, IMetadata
	{
		public MinimumCount(int minimum) : this("{0} must have at least {1} items.", minimum) {}
		public MinimumCount(string message, int count)
		{
			Message = message;
			Count = count;
		}

		public int Count { get; set; }
		public string Message { get; set; }

		public bool Interrogate(IProperty<ICollectionNode<T>> instance)
		{
			ICollectionNode<T> value = instance.Value;
			// When Count is below 2, every "s." in the message becomes ".". The default text then
			// reads "{0} must have at least {1} item.".
			if (value == null || value.Count < Count)
			{
				((ISupportInterrogation)instance).ValidationResults.Add(new ValidationResult(string.Format((Count < 2) ? Message.Replace("s.", ".") : Message, instance.Definition.Name, Count), instance));
				return false;
			}
			return true;
		}
	}
}
