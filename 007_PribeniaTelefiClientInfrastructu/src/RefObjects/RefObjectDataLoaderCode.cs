/*
 * Serves as the base for loaders that build ref objects in code instead of from a database.
 * Derived classes implement GetData and, for each object they create, call Localize to get a
 * fluent Localizer. The Localizer registers a value for a localized property in every supported
 * culture, and Done hands the object back. The allowed localized properties are Text plus any that
 * an override of GetLocalizedPropertyMetadatas adds, keyed by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    public abstract class RefObjectDataLoaderCode<TKey, TValue, TRefObject> : IRefObjectDataLoader<TKey, TValue, TRefObject> where TKey : IComparable where TRefObject : IRefObject<TKey, TValue, TRefObject>, IRegisterLocalizedData<TRefObject>
    {
        protected static readonly CultureInfo InvariantCultureInfo = Configurator.GetInvariantCultureInfoFromConfigSection();

        private readonly Dictionary<string, LocalizedPropertyMetadata<TRefObject>> _localizedPropertyMetadatas;

        protected RefObjectDataLoaderCode()
        {
            this._localizedPropertyMetadatas = new Dictionary<string, LocalizedPropertyMetadata<TRefObject>>();

            // Add Text
            var textLocalizedMetadata = new LocalizedPropertyMetadata<TRefObject>(r => r.Text, typeof(string));
            // Keyed by property name, so Dictionary.Add throws ArgumentException if an override
            // returns a property whose name is already present, including Text.
            this.LocalizedPropertyMetadatas.Add(textLocalizedMetadata.PropertyName, textLocalizedMetadata);

            // Register additional localized data
            foreach (var localizedPropertyMetadata in this.GetLocalizedPropertyMetadatas())
            {
                this.LocalizedPropertyMetadatas.Add(localizedPropertyMetadata.PropertyName, localizedPropertyMetadata);
            }
        }

        private Dictionary<string, LocalizedPropertyMetadata<TRefObject>> LocalizedPropertyMetadatas
        {
            get
            {
                return this._localizedPropertyMetadatas;
            }
        }

        public abstract IEnumerable<TRefObject> GetData();

        protected Localizer Localize(TRefObject refObject)
        {
            return new Localizer(refObject, this.LocalizedPropertyMetadatas);
        }

        /// <summary>
        /// Called from the base constructor, so an override runs before the derived constructor
        /// body.
        /// </summary>
        protected virtual IEnumerable<LocalizedPropertyMetadata<TRefObject>> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        public class Localizer
        {
            private readonly TRefObject RefObject;
            private readonly Dictionary<string, LocalizedPropertyMetadata<TRefObject>> LocalizedPropertyMetadatas;

            /// <summary>
            /// Read once per Localizer, so every Localize call on it registers into the same set of
            /// cultures.
            /// </summary>
            private readonly CultureInfo[] SupportedCultureInfo = CultureInfoManager.GetSupportedCultureInfo();

            internal Localizer(TRefObject refObject, Dictionary<string, LocalizedPropertyMetadata<TRefObject>> localizedPropertyMetadatas)
            {
                #region check not null
                if (refObject == null)
                {
                    throw new ArgumentNullException("refObject");
                }
                #endregion

                this.RefObject = refObject;
                this.LocalizedPropertyMetadatas = localizedPropertyMetadatas;
            }

            public TRefObject Done()
            {
                return this.RefObject;
            }

            public Localizer Localize<T>(Expression<Func<TRefObject, object>> expression, T value)
            {
                var propertyInfo = expression.AsPropertyInfo();
                // The expression must name a property registered in the loader; any other name
                // makes the indexer throw KeyNotFoundException.
                var localizedPropertyMetadata = this.LocalizedPropertyMetadatas[propertyInfo.Name];

                // The same value is registered for every supported culture; for example, with
                // three supported cultures one call makes three registrations.
                foreach (var cultureInfo in this.SupportedCultureInfo)
                {
                    this.RefObject.RegisterLocalizedData(cultureInfo, localizedPropertyMetadata, value);
                }

                return this;
            }
        }
    }
}
