// Stand-in for Caliburn 1.x (Caliburn.ModelFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Caliburn.Core;
using Caliburn.Core.Metadata;

namespace Caliburn.ModelFramework
{
    /// <summary>
    /// A model whose properties are declared as definitions (Property(x => x.P[, () => default]))
    /// and stored per instance. SetValue raises PropertyChanged with the property's name; a
    /// property never set reads as its default factory's value (created once, then kept) or
    /// default(T). BeginEdit keeps a copy of the values, CancelEdit puts it back, EndEdit commits;
    /// "IsEditing" is raised when editing starts or ends, "IsDirty" and "IsValid" when they flip.
    /// The copy is shallow: a collection keeps its content, only the property's value comes back.
    /// A value that is itself a ModelBase (set, restored or created by the default factory) hands
    /// its changes on as "Property.Change" (deeper levels bubble on in turn); a replaced value is
    /// let go, and a change that already passed through a model (one holding itself or its
    /// parent) stops there.
    /// </summary>
    public class ModelBase : PropertyChangedBase, IPropertyMetadataSource
    {
        private static readonly Dictionary<Type, List<IPropertyDefinitionEntry>> DefinitionsByModel = new Dictionary<Type, List<IPropertyDefinitionEntry>>();
        private static readonly object Absent = new object();

        private readonly object sync = new object();
        private readonly Dictionary<IPropertyDefinitionEntry, object> values = new Dictionary<IPropertyDefinitionEntry, object>();
        private readonly Dictionary<IPropertyDefinitionEntry, IPropertyNode> nodes = new Dictionary<IPropertyDefinitionEntry, IPropertyNode>();
        private readonly Dictionary<IPropertyDefinitionEntry, PropertyChangedEventHandler> relays = new Dictionary<IPropertyDefinitionEntry, PropertyChangedEventHandler>();
        private Dictionary<IPropertyDefinitionEntry, object> editCopy;
        private HashSet<ModelBase> handingOn;
        private bool lastValid = true;

        #region Definitions

        public static IPropertyDefinition<TProperty> Property<TModel, TProperty>(Expression<Func<TModel, TProperty>> property)
        {
            return Property(property, null);
        }

        public static IPropertyDefinition<TProperty> Property<TModel, TProperty>(Expression<Func<TModel, TProperty>> property, Func<TProperty> defaultValue)
        {
            var definition = new PropertyDefinition<TProperty>(ExpressionNames.MemberName(property), defaultValue);
            lock (DefinitionsByModel)
            {
                List<IPropertyDefinitionEntry> definitions;
                if (!DefinitionsByModel.TryGetValue(typeof(TModel), out definitions))
                    DefinitionsByModel[typeof(TModel)] = definitions = new List<IPropertyDefinitionEntry>();
                definitions.Add(definition);
            }
            return definition;
        }

        /// <summary>The definitions declared by this model's class and its base classes.</summary>
        private IEnumerable<IPropertyDefinitionEntry> Definitions()
        {
            var result = new List<IPropertyDefinitionEntry>();
            for (var type = GetType(); type != null && type != typeof(ModelBase); type = type.BaseType)
            {
                // Definitions are static fields: make sure they exist before reading them.
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                lock (DefinitionsByModel)
                {
                    List<IPropertyDefinitionEntry> definitions;
                    if (DefinitionsByModel.TryGetValue(type, out definitions))
                        result.AddRange(definitions);
                }
            }
            return result;
        }

        private static PropertyDefinition<TProperty> Of<TProperty>(IPropertyDefinition<TProperty> property)
        {
            if (property == null) throw new ArgumentNullException("property");
            var definition = property as PropertyDefinition<TProperty>;
            if (definition == null) throw new ArgumentException("The definition was not made by ModelBase.Property.", "property");
            return definition;
        }

        #endregion

        #region Values

        protected TProperty GetValue<TProperty>(IPropertyDefinition<TProperty> property)
        {
            return ReadValue(Of(property));
        }

        internal TProperty ReadValue<TProperty>(PropertyDefinition<TProperty> definition)
        {
            lock (sync)
            {
                object value;
                if (values.TryGetValue(definition, out value))
                    return (TProperty)value;
                if (definition.DefaultValue == null)
                    return default(TProperty);

                // The default is created once and kept, so changes made to it (a collection's
                // items) stay; it is part of the edit copy, so it doesn't count as a change.
                var created = definition.DefaultValue();
                values[definition] = created;
                Follow(definition, null, created);
                if (editCopy != null && !editCopy.ContainsKey(definition))
                    editCopy[definition] = created;
                return created;
            }
        }

        protected void SetValue<TProperty>(IPropertyDefinition<TProperty> property, TProperty value)
        {
            var definition = Of(property);
            bool wasDirty, isDirty;
            object before;
            lock (sync)
            {
                // Setting the value the property already reads as changes nothing and raises nothing.
                object stored;
                var current = values.TryGetValue(definition, out stored)
                    ? (TProperty)stored
                    : definition.DefaultValue != null ? definition.DefaultValue() : default(TProperty);
                if (EqualityComparer<TProperty>.Default.Equals(current, value))
                    return;

                wasDirty = DirtyUnlocked();
                before = stored;
                values[definition] = value;
                isDirty = DirtyUnlocked();
            }

            Follow(definition, before, value);
            NotifyOfPropertyChange(definition.Name);
            AfterChange(new[] { (IPropertyDefinitionEntry)definition }, wasDirty, isDirty);
        }

        /// <summary>Interrogates the change-aware rules of the changed properties and raises the book-keeping notifications.</summary>
        private void AfterChange(IEnumerable<IPropertyDefinitionEntry> changed, bool wasDirty, bool isDirty)
        {
            foreach (var definition in changed.Where(d => d.HasRules))
                Node(definition).Interrogate(true);

            if (wasDirty != isDirty)
                NotifyOfPropertyChange("IsDirty");

            var valid = ValidUnlocked();
            if (valid != lastValid)
            {
                lastValid = valid;
                NotifyOfPropertyChange("IsValid");
            }
        }

        /// <summary>Lets go of the sub-model a property held and hands on the changes of the one it now holds.</summary>
        private void Follow(IPropertyDefinitionEntry definition, object before, object after)
        {
            lock (sync)
            {
                PropertyChangedEventHandler relay;
                if (!relays.TryGetValue(definition, out relay))
                    relays[definition] = relay = (sender, e) => HandOn(definition.Name, (ModelBase)sender, e);
                var old = before as ModelBase;
                if (old != null)
                    old.PropertyChanged -= relay;
                var sub = after as ModelBase;
                if (sub != null)
                    sub.PropertyChanged += relay;
            }
        }

        /// <summary>Raises a sub-model's change under "Property.Change", unless it already passed through this model.</summary>
        private void HandOn(string propertyName, ModelBase sub, PropertyChangedEventArgs e)
        {
            var passed = sub.handingOn ?? new HashSet<ModelBase> { sub };
            if (passed.Contains(this))
                return;
            var previous = handingOn;
            handingOn = new HashSet<ModelBase>(passed) { this };
            try
            {
                NotifyOfPropertyChange(propertyName + "." + e.PropertyName);
            }
            finally
            {
                handingOn = previous;
            }
        }

        private IPropertyNode Node(IPropertyDefinitionEntry definition)
        {
            lock (sync)
            {
                IPropertyNode node;
                if (!nodes.TryGetValue(definition, out node))
                    nodes[definition] = node = definition.CreateNode(this);
                return node;
            }
        }

        #endregion

        #region Edit

        public bool IsEditing
        {
            get { lock (sync) return editCopy != null; }
        }

        /// <summary>True while editing when a value differs from the one kept by BeginEdit.</summary>
        public bool IsDirty
        {
            get { lock (sync) return DirtyUnlocked(); }
        }

        private bool DirtyUnlocked()
        {
            return editCopy != null && ChangedSinceBeginEdit().Any();
        }

        private List<IPropertyDefinitionEntry> ChangedSinceBeginEdit()
        {
            return values.Keys.Union(editCopy.Keys)
                .Where(d => !Equals(values.TryGetValue(d, out var now) ? now : Absent, editCopy.TryGetValue(d, out var before) ? before : Absent))
                .ToList();
        }

        /// <summary>Keeps a copy of the values; does nothing while already editing.</summary>
        public void BeginEdit()
        {
            lock (sync)
            {
                if (editCopy != null)
                    return;
                editCopy = new Dictionary<IPropertyDefinitionEntry, object>(values);
            }
            NotifyOfPropertyChange("IsEditing");
        }

        /// <summary>Puts back the values kept by BeginEdit, raising a change for each one restored.</summary>
        public void CancelEdit()
        {
            List<IPropertyDefinitionEntry> restored;
            bool wasDirty;
            lock (sync)
            {
                if (editCopy == null)
                    return;
                wasDirty = DirtyUnlocked();
                restored = ChangedSinceBeginEdit();
                foreach (var definition in restored)
                {
                    object before, now;
                    values.TryGetValue(definition, out now);
                    if (editCopy.TryGetValue(definition, out before))
                        values[definition] = before;
                    else
                        values.Remove(definition);
                    Follow(definition, now, before);
                }
                editCopy = null;
            }

            foreach (var definition in restored)
                NotifyOfPropertyChange(definition.Name);
            NotifyOfPropertyChange("IsEditing");
            AfterChange(restored, wasDirty, false);
        }

        /// <summary>Commits the values: the copy kept by BeginEdit is dropped.</summary>
        public void EndEdit()
        {
            bool wasDirty;
            lock (sync)
            {
                if (editCopy == null)
                    return;
                wasDirty = DirtyUnlocked();
                editCopy = null;
            }
            NotifyOfPropertyChange("IsEditing");
            if (wasDirty)
                NotifyOfPropertyChange("IsDirty");
        }

        #endregion

        #region Validation

        /// <summary>Interrogates every rule of every property (set or not); true when none fails.</summary>
        public bool IsValid
        {
            get
            {
                foreach (var definition in Definitions().Where(d => d.HasRules))
                    Node(definition).Interrogate(false);
                return lastValid = ValidUnlocked();
            }
        }

        /// <summary>The failures recorded by the last interrogation of each property.</summary>
        public IList<IValidationResult> ValidationResults
        {
            get
            {
                lock (sync)
                    return nodes.Values.SelectMany(n => n.ValidationResults).ToList();
            }
        }

        private bool ValidUnlocked()
        {
            lock (sync)
                return nodes.Values.All(n => n.ValidationResults.Count == 0);
        }

        IMetadataContainer IPropertyMetadataSource.GetPropertyMetadata(string propertyName)
        {
            var definition = Definitions().FirstOrDefault(d => d.Name == propertyName);
            return definition == null ? null : Node(definition);
        }

        #endregion
    }
}
