// Stand-in for Caliburn 1.x (Caliburn.ModelFramework), written from the project's callers.
using System.Collections.Generic;
using Caliburn.Core.Metadata;

namespace Caliburn.ModelFramework
{
    /// <summary>
    /// The definition of a model property (ModelBase.Property). Rules are attached to it as
    /// metadata: an <see cref="IPropertyValidator{T}"/> is interrogated when the model is
    /// validated, an <see cref="IPropertyChangeAware{T}"/> also each time the value changes.
    /// </summary>
    public interface IPropertyDefinition<T> : IMetadataContainer
    {
        /// <summary>The CLR property name, as raised in PropertyChanged.</summary>
        string Name { get; }
    }

    /// <summary>A property of one model instance; its metadata holds the views bound to it.</summary>
    public interface IProperty : IMetadataContainer
    {
    }

    public interface IProperty<T> : IProperty
    {
        T Value { get; }

        IPropertyDefinition<T> Definition { get; }
    }

    /// <summary>A property whose rules record their failures here.</summary>
    public interface ISupportInterrogation
    {
        IList<IValidationResult> ValidationResults { get; }
    }

    /// <summary>One validation failure.</summary>
    public interface IValidationResult
    {
        string Message { get; }

        void DrawAttentionTo();
    }

    /// <summary>A rule interrogated when the model is validated; false when the value fails.</summary>
    public interface IPropertyValidator<T>
    {
        bool Interrogate(IProperty<T> instance);
    }

    /// <summary>A rule interrogated again each time the property's value changes.</summary>
    public interface IPropertyChangeAware<T>
    {
        bool Interrogate(IProperty<T> instance);
    }

    /// <summary>A collection value seen by the rules.</summary>
    public interface ICollectionNode<T> : IEnumerable<T>
    {
        int Count { get; }
    }
}
