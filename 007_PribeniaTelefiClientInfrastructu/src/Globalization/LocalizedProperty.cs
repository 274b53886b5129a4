/*
 * Holds one value per culture for a single localized property, keyed by culture name. Data is
 * added through the internal RegisterLocalizedData; readers ask for a culture, or for
 * CultureInfoManager.CurrentCultureInfoUI when none is given. Every lookup tries the requested
 * culture, then the invariant culture given to the constructor, then gives null. The generic and
 * string getters sit on top of that lookup and differ only in what they return when nothing is
 * found and how they convert what is found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    /// <summary>
    /// This class represents unique Xaml element that is bound to object 'T'
    /// </summary>
    /// <typeparam name="T">Type of context associated to a Xaml attribute</typeparam>
    public sealed class LocalizedProperty<T>
    {
        /// <summary>
        /// Given to CastOrDefault as its default when stored data exists for a culture but is read
        /// as a string.
        /// </summary>
        private const string NOT_LOCALIZED_STRING_DATA = "Not a localized string data";

        private readonly CultureInfo _invariantCultureInfo;
        private readonly LocalizedPropertyMetadata<T> _localizedPropertyMetadata;
        /// <summary>
        /// Keyed by culture name, so two CultureInfo instances with the same name share one entry;
        /// a null culture maps to the empty-string key.
        /// </summary>
        private readonly Dictionary<string, object> _localizedData = new Dictionary<string, object>();

        public LocalizedProperty(CultureInfo invariantCultureInfo, LocalizedPropertyMetadata<T> localizedPropertyMetadata)
        {
            // The fallback culture is required because every lookup retries with it; the metadata
            // argument is not checked for null.
            if (invariantCultureInfo == null) { throw new ArgumentNullException("invariantCultureInfo"); }
            _invariantCultureInfo = invariantCultureInfo;
            _localizedPropertyMetadata = localizedPropertyMetadata;
        }


        #region PROTECTED ACCESSORS


        private Dictionary<string, object> LocalizedData
        {
            get { return _localizedData; }
        }
        private LocalizedPropertyMetadata<T> LocalizedPropertyMetadata
        {
            get { return _localizedPropertyMetadata; }
        }
        private CultureInfo InvariantCultureInfo
        {
            get { return _invariantCultureInfo; }
        }


        #endregion PROTECTED ACCESSORS


        #region INDEXERS

        /// <summary>
        /// The getter throws KeyNotFoundException for an unregistered culture, so reads go through
        /// Contains first.
        /// </summary>
        private object this[CultureInfo cultureInfo]
        {
            get { return LocalizedData[GetKeyFromCultureInfo(cultureInfo)]; }
            set { LocalizedData[GetKeyFromCultureInfo(cultureInfo)] = value; }
        }

        #endregion INDEXERS


        public object GetLocalizedData()
        {
            return GetLocalizedData(CultureInfoManager.CurrentCultureInfoUI);
        }

        public object GetLocalizedData(CultureInfo cultureInfo)
        {
            // Lookup order is exact culture name, then invariant culture, then null. For example,
            // with only "fr" and invariant data registered, a request for "fr-CA" returns the
            // invariant value, since parent cultures are not tried.
            if (Contains(cultureInfo)) { return this[cultureInfo]; }
            if (Contains(InvariantCultureInfo)) { return this[InvariantCultureInfo]; }
            return null;
        }

        public S GetLocalizedData<S>()
        {
            return GetLocalizedData<S>(CultureInfoManager.CurrentCultureInfoUI);
        }

        public S GetLocalizedData<S>(CultureInfo cultureInfo)
        {
            object localized = GetLocalizedData(cultureInfo);
            // A missing value gives default(S) without any cast, so for a value type S the caller
            // gets its zero value rather than an exception.
            return localized == null ? default(S) : localized.Cast<S>();
        }

        public S GetLocalizedDataOrDefault<S>(S defaultValue)
        {
            return GetLocalizedDataOrDefault(CultureInfoManager.CurrentCultureInfoUI, defaultValue);
        }

        public S GetLocalizedDataOrDefault<S>(CultureInfo cultureInfo, S defaultValue)
        {
            object localized = GetLocalizedData(cultureInfo);
            // The caller's default covers both a missing value and, through CastOrDefault, stored
            // data of another type.
            return localized == null ? defaultValue : localized.CastOrDefault(defaultValue);
        }

        public string GetLocalizedString()
        {
            return GetLocalizedString(CultureInfoManager.CurrentCultureInfoUI);
        }

        public string GetLocalizedString(CultureInfo cultureInfo)
        {
            object localized = GetLocalizedData(cultureInfo);
            // Missing data yields string.Empty, while data that is present goes through
            // CastOrDefault with the placeholder text as its default.
            return localized == null ? string.Empty : localized.CastOrDefault(NOT_LOCALIZED_STRING_DATA);
        }

        private bool Contains(CultureInfo cultureInfo)
        {
            return LocalizedData.ContainsKey(GetKeyFromCultureInfo(cultureInfo));
        }

        /// <summary>
        /// Gets key for a specified cultureInfo
        /// </summary>
        /// <param name="cultureInfo">The cultureInfo.</param>
        /// <returns>A key that can be parsed into a culture info</returns>
        private string GetKeyFromCultureInfo(CultureInfo cultureInfo)
        {
            if (cultureInfo == null) { return string.Empty; }
            return cultureInfo.Name;
        }

        internal void RegisterLocalizedData(CultureInfo cultureInfo, object localizedData)
        {
            // Registering the same culture again overwrites the earlier value instead of throwing.
            LocalizedData[GetKeyFromCultureInfo(cultureInfo)] = localizedData;
        }
    }
}
