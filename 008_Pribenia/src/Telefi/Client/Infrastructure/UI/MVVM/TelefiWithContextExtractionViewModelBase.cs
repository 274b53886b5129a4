/*
 * Extends the base view model with a two-way copy between the model and a context object of type
 * TExtracted, driven by property mappings that the subclass returns from GetMapping.
 * GetInitialModel creates a new model and RefreshModelAndViewModel fills it: notifications are
 * turned off, CompleteViewModel sees the context, and each mapping copies its context value into
 * the model while recording whether the property is required and filled. With notifications back
 * on, each filtered model change is matched to its mapping by name and written back into the
 * context through NotifyPropertyChanged. Optional converters on a mapping adapt values in each
 * direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    public abstract class TelefiWithContextExtractionViewModelBase<TModel, TExtracted> : TelefiViewModelBase<TModel> where TModel : ModelAbstractBase, new()
    {
        #region Fields & Properties

        /// <summary>
        /// Read-only list built once in the constructor; its order follows GetMapping and sets the
        /// extraction order.
        /// </summary>
        protected readonly IList<PropertyMapping> Mappings;

        /// <summary>
        /// Keyed by model property path, so Notify turns a changed property name into its mapping
        /// with one lookup.
        /// </summary>
        private readonly Dictionary<string, PropertyMapping> MappingByModelPropertyName = new Dictionary<string, PropertyMapping>();
        #endregion

        /// <summary>
        /// GetMapping is virtual and called here, so an override runs before the derived
        /// constructor body and must not rely on fields that body sets.
        /// </summary>
        protected TelefiWithContextExtractionViewModelBase()
        {
            var mappings = new List<PropertyMapping>();
            foreach (var propertyMapping in GetMapping())
            {
                // Two mappings that target the same model property path make construction throw,
                // e.g. two mappings that both write the model's Name.
                if (MappingByModelPropertyName.ContainsKey(propertyMapping.ModelPropertyPath))
                {
                    throw new Exception("Property path already defined in mapping: " + propertyMapping.ModelPropertyPath);
                }
                mappings.Add(propertyMapping);
                MappingByModelPropertyName.Add(propertyMapping.ModelPropertyPath, propertyMapping);
            }
            Mappings = mappings.AsReadOnly();
        }

        #region Methods

        /// <summary>
        /// Hook for subclasses, called after the change has already been written to the context.
        /// </summary>
        protected virtual void OnModelPropertyChanged(string propertyName)
        {
        }


        /// <summary>
        /// Sealed so that the write-back through Notify always runs before the subclass hook.
        /// </summary>
        protected sealed override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Logger.Trace(m => m(
                "Propriété de '{0}' vient de changer: Propriété='{1}'",
                typeof(TModel).Name,
                e.PropertyName));
            Notify(e.PropertyName, Model);

            OnModelPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// False while RefreshModelAndViewModel is running, true otherwise; that method raises its
        /// change notification.
        /// </summary>
        public virtual bool CanScreenNotify { get { return IsScreenNotifier; } }

        /// <summary>
        /// Determine si le modèle notifie les changements dans les propriétés de l'écran, permet d'éviter la notification en sens inverse.
        /// </summary>
        protected bool IsScreenNotifier { get; set; }

        #endregion

        #region PropertyMapping

        /// <summary>
        /// Defines a class to contain metadata about a property of a TExtracted type.
        /// <para>
        /// Add other properties here to define more properties about the extracted property
        /// (i.e. not modeled by TModel).
        /// </para>
        /// </summary>
        protected class PropertyMetadata
        {
            public readonly Expression<Func<TExtracted, object>> Property;
            public readonly bool IsRequired;
            /// <summary>
            /// Counts for the required lists only when IsRequired is true; a PropertyModel target
            /// receives it as is.
            /// </summary>
            public readonly bool IsRequiredAndFilled;

            public PropertyMetadata(Expression<Func<TExtracted, object>> property, bool isRequired, bool isRequiredAndFilled)
            {
                #region pre-conditions

                if (property == null)
                {
                    throw new ArgumentNullException("property");
                }

                #endregion

                Property = property;
                IsRequired = isRequired;
                IsRequiredAndFilled = isRequiredAndFilled;
            }
        }

        /// <summary>
        /// Defines a class to contain mapping details between a TModel property and a TExtracted property.
        /// </summary>
        [DebuggerDisplay("PropertyMapping[ModelProperty='{ModelProperty}' / ModelPropertyPathInfo='{ModelPropertyPathInfo}' / Property='{Property}' / PropertyPathInfo='{PropertyPathInfo}']")]
        protected sealed class PropertyMapping : IEquatable<PropertyMapping>, IEquatable<Expression<Func<TModel, object>>>
        {
            /// <summary>
            /// The property of TModel that is to be mapped.
            /// </summary>
            public readonly Expression<Func<TModel, object>> ModelProperty;
            /// <summary>
            /// Built once from the expression; its path is used for equality, hashing and the
            /// constructor's dictionary key, and it gets and sets values on a model.
            /// </summary>
            private readonly PropertyPathInfo ModelPropertyPathInfo;
            /// <summary>
            /// The property of TExtracted that is to be mapped to the ModelProperty.
            /// </summary>
            public readonly Expression<Func<TExtracted, object>> Property;
            private readonly PropertyPathInfo PropertyPathInfo;
            /// <summary>
            /// Optional; null leaves values unchanged in that direction.
            /// </summary>
            private readonly Converter<object, object> ToExtractedPropertyValue;
            private readonly Converter<object, object> ToModelPropertyValue;

            public PropertyMapping(Expression<Func<TModel, object>> modelProperty, Expression<Func<TExtracted, object>> property)
                : this(modelProperty, property, null, null)
            {
            }

            /// <summary>
            /// The converters go in this order: first to the model, then to the context.
            /// </summary>
            public PropertyMapping(Expression<Func<TModel, object>> modelProperty, Expression<Func<TExtracted, object>> property, Converter<object, object> toModelPropertyValue,
                Converter<object, object> toExtractedPropertyValue)
            {
                #region pre-conditions

                if (modelProperty == null)
                {
                    throw new ArgumentNullException("modelProperty");
                }
                if (property == null)
                {
                    throw new ArgumentNullException("property");
                }

                #endregion

                ModelProperty = modelProperty;
                ModelPropertyPathInfo = PropertyPathInfo.Create(modelProperty);
                ToModelPropertyValue = toModelPropertyValue;
                Property = property;
                PropertyPathInfo = PropertyPathInfo.Create(property);
                ToExtractedPropertyValue = toExtractedPropertyValue;
            }

            public string ModelPropertyPath { get { return ModelPropertyPathInfo.Path; } }

            public static bool operator !=(PropertyMapping l, Expression<Func<TModel, object>> r)
            {
                return !(l == r);
            }

            public static bool operator !=(Expression<Func<TModel, object>> l, PropertyMapping r)
            {
                return !(l == r);
            }

            /// <summary>
            /// Compares by the path the expression resolves to, so two separately written lambdas
            /// for the same model property count as equal; two nulls are equal.
            /// </summary>
            public static bool operator ==(PropertyMapping l, Expression<Func<TModel, object>> r)
            {
                if (ReferenceEquals(l, null) && r == null)
                {
                    return true;
                }

                if (ReferenceEquals(l, null))
                {
                    return false;
                }

                if (r == null)
                {
                    return false;
                }

                return l.Equals(r);
            }

            public static bool operator ==(Expression<Func<TModel, object>> l, PropertyMapping r)
            {
                if (l == null && ReferenceEquals(r, null))
                {
                    return true;
                }

                if (l == null)
                {
                    return false;
                }

                if (ReferenceEquals(r, null))
                {
                    return false;
                }

                return r.Equals(l);
            }

            /// <summary>
            /// The first check uses object ==, which compares references; any non-mapping object is
            /// unequal.
            /// </summary>
            public override bool Equals([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]object other)
            {
                if (other == this)
                {
                    return true;
                }

                if (other == null)
                {
                    return false;
                }

                if (!(other is PropertyMapping))
                {
                    return false;
                }

                return Equals((PropertyMapping)other);
            }

            /// <summary>
            /// Only the model path is compared; the context property and the converters are
            /// ignored, which matches the constructor rule that model paths are unique.
            /// </summary>
            public bool Equals(PropertyMapping other)
            {
                if (other == this)
                {
                    return true;
                }

                if (other == null)
                {
                    return false;
                }

                return ModelPropertyPathInfo == other.ModelPropertyPathInfo;
            }

            public bool Equals(Expression<Func<TModel, object>> other)
            {
                if (other == null)
                {
                    return false;
                }

                var otherModelPropertyPathInfo = PropertyPathInfo.Create(other);
                return ModelPropertyPathInfo == otherModelPropertyPathInfo;
            }

            /// <summary>
            /// Hashes the same path that Equals compares, so equal mappings hash alike; a null or
            /// empty path hashes to 0.
            /// </summary>
            public override int GetHashCode()
            {
                if (!String.IsNullOrEmpty(ModelPropertyPath))
                {
                    return ModelPropertyPath.GetHashCode();
                }

                return 0;
            }

            public object GetModelValue(TModel model)
            {
                return ModelPropertyPathInfo.GetValue(model);
            }

            public object GetValue(TExtracted extracted)
            {
                return PropertyPathInfo.GetValue(extracted);
            }

            /// <summary>
            /// Compares assembly-qualified names for an exact match, so a type derived from T does
            /// not count.
            /// </summary>
            public bool IsModelPropertyOfType<T>()
            {
                var type = typeof(T);
                return TypeComparer.AssemblyQualifiedName.Compare(type, ModelPropertyPathInfo.PropertyType) == 0;
            }

            /// <summary>
            /// Reads through the context property path, then applies the to-model converter if
            /// there is one.
            /// </summary>
            public void SetModelValue(TModel model, TExtracted extracted)
            {
                var value = GetValue(extracted);
                SetModelValue(model, value);
            }

            public void SetModelValue(TModel model, object value)
            {
                if (ToModelPropertyValue != null)
                {
                    value = ToModelPropertyValue(value);
                }
                ModelPropertyPathInfo.SetValue(model, value);
            }

            /// <summary>
            /// Reverse direction, used when a model change is written back: reads the model value,
            /// converts it if a converter is set, and stores it on the context.
            /// </summary>
            public void SetValue(TExtracted extracted, TModel model)
            {
                var value = GetModelValue(model);
                if (ToExtractedPropertyValue != null)
                {
                    value = ToExtractedPropertyValue(value);
                }
                PropertyPathInfo.SetValue(extracted, value);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Called once per refresh and again for each write-back, so it should return the current
        /// context each time.
        /// </summary>
        protected abstract TExtracted GetContextForExtraction();

        /// <summary>
        /// The model is changed in place; ref only mirrors the per-mapping overload.
        /// </summary>
        private void Extract(TExtracted context, ref TModel model)
        {
            // A null from an override falls back to an empty container, so every mapping is then
            // treated as not required.
            var metadataByProperty = GetPropertiesMetadata() ?? new ExpressionPropertyMultiTypeContainer<PropertyMetadata>();

            // Cleared first so that a repeated refresh does not keep entries from an earlier run.
            model.RequiredProperties.Clear();
            model.RequiredPropertiesFilled.Clear();
            model.RequiredPropertiesNotFilled.Clear();

            try
            {
                // False for the whole loop and set back to true in finally, even if a mapping
                // throws.
                model.IsUpDatingRequiredProperties = false;
                foreach (var propertyMapping in Mappings)
                {
                    PropertyMetadata propertyMetadata;

                    bool isRequired = false;
                    bool isRequiredAndFilled = false;
                    // Looked up by the context property expression; a mapping with no metadata
                    // counts as neither required nor filled.
                    if (metadataByProperty.TryGetValue(propertyMapping.Property, out propertyMetadata))
                    {
                        isRequired = propertyMetadata.IsRequired;
                        isRequiredAndFilled = propertyMetadata.IsRequiredAndFilled;
                    }
                    Extract(propertyMapping, context, ref model, isRequired, isRequiredAndFilled);
                }
            }
            finally
            {
                model.IsUpDatingRequiredProperties = true;
            }
        }

        /// <summary>
        /// For example, a required but unfilled property adds its path to RequiredProperties and
        /// RequiredPropertiesNotFilled; a filled one goes to RequiredPropertiesFilled instead.
        /// </summary>
        protected virtual void Extract(PropertyMapping propertyMapping, TExtracted context, ref TModel model, bool isRequired, bool isRequiredAndFilled)
        {
            if (isRequired)
            {
                model.RequiredProperties.Add(propertyMapping.ModelPropertyPath);
                if (isRequiredAndFilled)
                {
                    model.RequiredPropertiesFilled.Add(propertyMapping.ModelPropertyPath);
                }
                else
                {
                    model.RequiredPropertiesNotFilled.Add(propertyMapping.ModelPropertyPath);
                }
            }


            // A plain property gets the converted context value; a PropertyModel property is
            // filled in place instead, so the model must already hold an instance there, and the
            // to-model converter is not applied.
            if (!propertyMapping.IsModelPropertyOfType<PropertyModel>())
            {
                propertyMapping.SetModelValue(model, context);
                return;
            }

            var modelPropertyValue = (PropertyModel)propertyMapping.GetModelValue(model);
            modelPropertyValue.Value = propertyMapping.GetValue(context);
            modelPropertyValue.IsRequired = isRequired;
            modelPropertyValue.IsRequiredAndFilled = isRequiredAndFilled;
        }

        /// <summary>
        /// Sealed; subclasses shape the new model through CompleteViewModel and their mappings.
        /// </summary>
        protected sealed override TModel GetInitialModel()
        {
            var model = new TModel();
            RefreshModelAndViewModel(ref model);

            return model;
        }

        /// <summary>
        /// By default this yields nothing, so a subclass that does not override it extracts nothing
        /// and writes nothing back.
        /// </summary>
        protected virtual IEnumerable<PropertyMapping> GetMapping()
        {
            yield break;
        }

        /// <summary>
        /// By default every mapped context property is marked neither required nor filled, and an
        /// expression the container already holds is skipped.
        /// </summary>
        protected virtual ExpressionPropertyMultiTypeContainer<PropertyMetadata> GetPropertiesMetadata()
        {
            var metadataByProperty = new ExpressionPropertyMultiTypeContainer<PropertyMetadata>();

            foreach (var propertyMapping in Mappings)
            {
                if (!metadataByProperty.ContainsKey(propertyMapping.Property))
                {
                    metadataByProperty.Add(propertyMapping.Property, new PropertyMetadata(propertyMapping.Property, false, false));
                }
            }

            return metadataByProperty;
        }

        protected PropertyMapping MapProperty(Expression<Func<TModel, object>> modelProperty, Expression<Func<TExtracted, object>> contextProperty)
        {
            return new PropertyMapping(modelProperty, contextProperty);
        }

        /// <summary>
        /// toContextPropertyValue becomes the mapping's to-context converter.
        /// </summary>
        protected PropertyMapping MapProperty(Expression<Func<TModel, object>> modelProperty, Expression<Func<TExtracted, object>> contextProperty, Converter<object, object> toModelPropertyValue,
            Converter<object, object> toContextPropertyValue)
        {
            return new PropertyMapping(modelProperty, contextProperty, toModelPropertyValue, toContextPropertyValue);
        }

        /// <summary>
        /// Empty or unmapped names are ignored, so changes to unmapped model properties never touch
        /// the context.
        /// </summary>
        private void Notify(string modelPropertyName, TModel model)
        {
            #region pre-conditions

            if (String.IsNullOrEmpty(modelPropertyName))
            {
                return;
            }

            if (!MappingByModelPropertyName.ContainsKey(modelPropertyName))
            {
                return;
            }

            #endregion

            var propertyMapping = MappingByModelPropertyName[modelPropertyName];
            NotifyPropertyChanged(propertyMapping, model);
        }

        /// <summary>
        /// Fetches the context for each change; an override can redirect the write-back or skip it.
        /// </summary>
        protected virtual void NotifyPropertyChanged(PropertyMapping propertyMapping, TModel model)
        {
            var context = GetContextForExtraction();
            propertyMapping.SetValue(context, model);
        }

        /// <summary>
        /// Reruns extraction on an existing model and ignores null. Model notifications and the
        /// screen-notifier flag stay off while it works, which keeps values copied from the context
        /// from flowing back, and finally restores both.
        /// </summary>
        protected void RefreshModelAndViewModel(ref TModel model)
        {
            if (model == null)
            {
                return;
            }
            bool notifyPropertyChanged = false;
            bool screenNotifier = false;
            model.EnablePropertyChangedNotification = notifyPropertyChanged;
            IsScreenNotifier = screenNotifier;
            // Raised both before and after the work, so bindings on CanScreenNotify see false and
            // then true.
            NotifyOfPropertyChange(() => CanScreenNotify);
            try
            {
                var context = GetContextForExtraction();
                // Runs before Extract, so it sees the context while the model is not yet filled.
                CompleteViewModel(context, model);
                Extract(context, ref model);
            }
            finally
            {
                notifyPropertyChanged = true;
                screenNotifier = true;
                model.EnablePropertyChangedNotification = notifyPropertyChanged;
                IsScreenNotifier = screenNotifier;
                NotifyOfPropertyChange(() => CanScreenNotify);
            }
        }

        protected virtual void CompleteViewModel(TExtracted context, TModel model) { }

        #endregion
    }
}
