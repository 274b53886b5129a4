// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System.Collections.Generic;

namespace Caliburn.Core.Metadata
{
    /// <summary>A piece of metadata (a validation rule, a view...) attached to a container.</summary>
    public interface IMetadata
    {
    }

    /// <summary>Holds metadata: a property definition holds its rules, a model property its views.</summary>
    public interface IMetadataContainer
    {
        void AddMetadata(IMetadata metadata);

        IEnumerable<T> GetMetadata<T>();
    }

    /// <summary>An object whose properties carry metadata of their own (a model), looked up by property name.</summary>
    public interface IPropertyMetadataSource
    {
        IMetadataContainer GetPropertyMetadata(string propertyName);
    }
}
