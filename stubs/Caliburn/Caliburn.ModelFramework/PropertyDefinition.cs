// Stand-in for Caliburn 1.x (Caliburn.ModelFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Core.Metadata;

namespace Caliburn.ModelFramework
{
    /// <summary>What a model needs of a definition whatever its value type.</summary>
    internal interface IPropertyDefinitionEntry
    {
        string Name { get; }

        bool HasRules { get; }

        IPropertyNode CreateNode(ModelBase model);
    }

    internal sealed class PropertyDefinition<T> : MetadataContainer, IPropertyDefinition<T>, IPropertyDefinitionEntry
    {
        public PropertyDefinition(string name, Func<T> defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }

        /// <summary>Gives the value of a property never set; null: default(T).</summary>
        public Func<T> DefaultValue { get; private set; }

        public bool HasRules
        {
            get { return GetMetadata<IPropertyValidator<T>>().Any() || GetMetadata<IPropertyChangeAware<T>>().Any(); }
        }

        public IPropertyNode CreateNode(ModelBase model)
        {
            return new PropertyNode<T>(model, this);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A property of one model: its value, its rules' failures and its views.</summary>
    internal interface IPropertyNode : IMetadataContainer
    {
        IList<IValidationResult> ValidationResults { get; }

        /// <summary>Clears the failures and interrogates the rules (only the change-aware ones after a change).</summary>
        void Interrogate(bool afterChange);
    }

    internal sealed class PropertyNode<T> : MetadataContainer, IProperty<T>, ISupportInterrogation, IPropertyNode
    {
        private readonly ModelBase model;
        private readonly PropertyDefinition<T> definition;

        public PropertyNode(ModelBase model, PropertyDefinition<T> definition)
        {
            this.model = model;
            this.definition = definition;
            ValidationResults = new List<IValidationResult>();
        }

        public T Value
        {
            get { return model.ReadValue(definition); }
        }

        public IPropertyDefinition<T> Definition
        {
            get { return definition; }
        }

        public IList<IValidationResult> ValidationResults { get; private set; }

        public void Interrogate(bool afterChange)
        {
            var rules = new List<Func<IProperty<T>, bool>>();
            var changeAware = definition.GetMetadata<IPropertyChangeAware<T>>().ToList();
            rules.AddRange(changeAware.Select(r => (Func<IProperty<T>, bool>)r.Interrogate));
            if (!afterChange)
            {
                // A rule that is both kinds is interrogated once.
                rules.AddRange(definition.GetMetadata<IPropertyValidator<T>>()
                    .Where(r => !changeAware.Contains(r as IPropertyChangeAware<T>))
                    .Select(r => (Func<IProperty<T>, bool>)r.Interrogate));
            }

            lock (ValidationResults)
                ValidationResults.Clear();
            foreach (var rule in rules)
                rule(this);
        }
    }
}
