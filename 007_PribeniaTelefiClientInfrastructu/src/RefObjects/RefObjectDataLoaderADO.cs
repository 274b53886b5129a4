/*
 * Builds ref objects from two ADO.NET result sets: one row per object holding its code, value,
 * string code, order and active flag, and an optional second set of per-culture localized values
 * matched back to the objects by code. Derived classes supply the command type and the query,
 * stored procedure or table names. They may rename columns by overriding the column-name
 * properties, may add localized properties, and turn each row into an object in CreateRefObject.
 * GetData runs both commands and creates one object per data row. It then registers every
 * localized property for each culture found, or registers the property defaults in the invariant
 * culture when no localized row matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    [RefObjectDataLoader]
    public abstract class RefObjectDataLoaderADO<TKey, TValue, T> : IRefObjectDataLoader<TKey, TValue, T> where TKey : IComparable where T : IRefObject<TKey, TValue, T>, IRegisterLocalizedData<T>
    {
        #region consts
        // ReSharper disable InconsistentNaming
        // Columns names for refobject backoffice ref data
        private const string COLUMN_NAME_FOR_DATA_ACTIVE = "ACTIVE";
        private const string COLUMN_NAME_FOR_DATA_CODE = "CODE";
        private const string COLUMN_NAME_FOR_DATA_ORDER = "ORDER";
        private const string COLUMN_NAME_FOR_DATA_STRING_CODE = "CODE";
        /// <summary>
        /// The string code and the value read the same CODE column as the code unless a derived
        /// class overrides their column names.
        /// </summary>
        private const string COLUMN_NAME_FOR_DATA_VALUE = "CODE";

        // Columns names for refobject backoffice ref localized data
        private const string COLUMN_NAME_FOR_LOCALIZED_DATA_CODE = "CODE";
        private const string COLUMN_NAME_FOR_LOCALIZED_DATA_CULTURE_INFO_NAME = "CULTURE_INFO_NAME";
        private const string COLUMN_NAME_FOR_LOCALIZED_DATA_TEXT = "TEXT";

        // ReSharper restore InconsistentNaming
        #endregion

        private static readonly CultureInfo InvariantCultureInfo = Configurator.GetInvariantCultureInfoFromConfigSection();

        /// <summary>
        /// Each closed generic type gets its own instance, built from the configured connection
        /// string; the constructors without an ADOHelper parameter use it.
        /// </summary>
        private static readonly ADOHelper ADOHelper = new ADOHelper(Configurator.GetConnectionStringSettingsFromConfigSection());

        /// <summary>
        /// Holds either the shared static helper or one passed in by a derived class; every query
        /// in GetData goes through it.
        /// </summary>
        private readonly ADOHelper _adoHelper;
        private readonly CommandType _commandType;
        private readonly string _queryOrStoreProcedureOrTableNameForRefObjectData;
        private readonly string _queryOrStoreProcedureOrTableNameForRefObjectLocalizedData;
        private readonly List<LocalizedPropertyMetadataFromDataRow> _localizedPropertyMetadatas = new List<LocalizedPropertyMetadataFromDataRow>();

        #region ctor
        /// <summary>
        /// Passing string.Empty as the localized source turns localized loading off, so every
        /// object gets only invariant-culture defaults.
        /// </summary>
        protected RefObjectDataLoaderADO(CommandType commandType, string queryOrStoreProcedureOrTableNameForRefObjectData) : this(ADOHelper, commandType, queryOrStoreProcedureOrTableNameForRefObjectData, string.Empty) { }

        protected RefObjectDataLoaderADO(CommandType commandType, string queryOrStoreProcedureOrTableNameForRefObjectData, string queryOrStoreProcedureOrTableNameForRefObjectLocalizedData) : this(ADOHelper, commandType, queryOrStoreProcedureOrTableNameForRefObjectData, queryOrStoreProcedureOrTableNameForRefObjectLocalizedData) { }

        /// <summary>
        /// Only the helper is checked for null; the source names are stored as given.
        /// </summary>
        protected RefObjectDataLoaderADO(ADOHelper adoHelper, CommandType commandType, string queryOrStoreProcedureOrTableNameForRefObjectData, string queryOrStoreProcedureOrTableNameForRefObjectLocalizedData)
        {
            #region check not null

            if (adoHelper == null)
            {
                throw new ArgumentNullException("adoHelper");
            }

            #endregion

            this._adoHelper = adoHelper;
            this._commandType = commandType;
            this._queryOrStoreProcedureOrTableNameForRefObjectData = queryOrStoreProcedureOrTableNameForRefObjectData;
            this._queryOrStoreProcedureOrTableNameForRefObjectLocalizedData = queryOrStoreProcedureOrTableNameForRefObjectLocalizedData;

            // Text localized data to manage
            this.LocalizedPropertyMetadatas.Add(new LocalizedPropertyMetadataFromDataRow(r => r.Text, typeof (string), this.ColumnNameForLocalizedDataText, string.Empty));

            // Additional localized data to manage
            foreach (var localizedPropertyMetadata in this.GetLocalizedPropertyMetadatas())
            {
                this.LocalizedPropertyMetadatas.Add(localizedPropertyMetadata);
            }
        }
        #endregion

        #region properties
        private ADOHelper AdoHelper
        {
            get
            {
                return this._adoHelper;
            }
        }

        private CommandType CommandType
        {
            get
            {
                return this._commandType;
            }
        }

        private List<LocalizedPropertyMetadataFromDataRow> LocalizedPropertyMetadatas
        {
            get
            {
                return this._localizedPropertyMetadatas;
            }
        }

        private string QueryOrStoreProcedureOrTableNameForRefObjectData
        {
            get
            {
                return this._queryOrStoreProcedureOrTableNameForRefObjectData;
            }
        }

        private string QueryOrStoreProcedureOrTableNameForRefObjectLocalizedData
        {
            get
            {
                return this._queryOrStoreProcedureOrTableNameForRefObjectLocalizedData;
            }
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Receives the values already read from the row, plus the raw row so that extra columns
        /// can be read.
        /// </summary>
        protected abstract T CreateRefObject(TKey code, TValue value, string stringCode, long order, bool active, DataRow dataRow);
        #endregion

        #region Virtual Properties
        protected bool HasQueryOrStoreProcedureOrTableNameForRefObjectLocalizedData
        {
            get
            {
                // Null or empty counts as no localized source, and GetData then skips the second
                // query entirely.
                return !string.IsNullOrEmpty(this.QueryOrStoreProcedureOrTableNameForRefObjectLocalizedData);
            }
        }

        protected virtual string ColumnNameForDataActive
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_DATA_ACTIVE;
            }
        }

        protected virtual string ColumnNameForDataCode
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_DATA_CODE;
            }
        }

        protected virtual string ColumnNameForDataOrder
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_DATA_ORDER;
            }
        }

        protected virtual string ColumnNameForDataStringCode
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_DATA_STRING_CODE;
            }
        }

        protected virtual string ColumnNameForDataValue
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_DATA_VALUE;
            }
        }

        protected virtual string ColumnNameForLocalizedDataCode
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_LOCALIZED_DATA_CODE;
            }
        }

        protected virtual string ColumnNameForLocalizedDataCultureInfoName
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_LOCALIZED_DATA_CULTURE_INFO_NAME;
            }
        }

        protected virtual string ColumnNameForLocalizedDataText
        {
            get
            {
                return RefObjectDataLoaderADO<TKey, TValue, T>.COLUMN_NAME_FOR_LOCALIZED_DATA_TEXT;
            }
        }
        #endregion

        #region Localized Property
        /// <summary>
        /// Pairs a localized property with the column it is read from and with the value used when
        /// no localized row exists.
        /// </summary>
        public class LocalizedPropertyMetadataFromDataRow : Globalization.LocalizedPropertyMetadata<T>
        {
            private readonly string _columnName;
            private readonly object _defaultValue;

            public LocalizedPropertyMetadataFromDataRow(System.Linq.Expressions.Expression<Func<T, object>> expression, Type propertyType, string columnName, object defaultValue) : base(expression, propertyType)
            {
                this._columnName = columnName;
                this._defaultValue = defaultValue;
            }

            public string ColumnName
            {
                get
                {
                    return this._columnName;
                }
            }

            public object DefaultValue
            {
                get
                {
                    return this._defaultValue;
                }
            }
        }
        /// <summary>
        /// Override to add localized properties beyond Text; each one names the column it reads and
        /// its fallback value.
        /// </summary>
        protected virtual IEnumerable<LocalizedPropertyMetadataFromDataRow> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
        #endregion

        #region IRefObjectLoader
        /// <summary>
        /// Because this is an iterator, nothing runs, not even the queries, until enumeration
        /// starts, and each new enumeration runs both commands again.
        /// </summary>
        public IEnumerable<T> GetData()
        {
            var refObjectsData = this.AdoHelper.ExecuteDataTable(this.CommandType, this.QueryOrStoreProcedureOrTableNameForRefObjectData, typeof (T).Name);
            // With no localized source, an empty table named after the type is used instead, so
            // later code gets a non-null table; it is never searched, because the same flag gates
            // the lookup.
            var refObjectsLocalizedData = this.HasQueryOrStoreProcedureOrTableNameForRefObjectLocalizedData ? this.AdoHelper.ExecuteDataTable(this.CommandType, this.QueryOrStoreProcedureOrTableNameForRefObjectLocalizedData, typeof (T).Name + "LocalizedData") : new DataTable(typeof (T).Name + "LocalizedData");

            // A null data table yields no objects, and so does one with no rows.
            if (refObjectsData != null)
            {
                // Loop to create refObjects with default culture info
                if (refObjectsData.Rows.Count == 0) { yield break; }
                // Objects are yielded one per data row, in the table's row order.
                foreach (DataRow dataRow in refObjectsData.Rows)
                {
                    var code = dataRow.GetSafeValue(this.ColumnNameForDataCode, default(TKey));
                    var value = dataRow.GetSafeValue(this.ColumnNameForDataValue, default(TValue));
                    var stringCode = dataRow.GetSafeValue(this.ColumnNameForDataStringCode, string.Empty);
                    var order = dataRow.GetSafeValue(this.ColumnNameForDataOrder, long.MaxValue);
                    var active = dataRow.GetSafeValue(this.ColumnNameForDataActive, true);

                    var refObject = this.CreateRefObject(code, value, stringCode, order, active, dataRow);
                    var localizedDataRegistered = false;

                    // Loop to bind all language to that specific refObject
                    if (this.HasQueryOrStoreProcedureOrTableNameForRefObjectLocalizedData)
                    {
                        // The lookup uses this row's code; when a code has several localized rows,
                        // for example one per culture, each row registers its own culture.
                        var refObjectLocalizedDataRow = this.GetLocalizedDataRow(refObjectsLocalizedData, code);

                        if (refObjectLocalizedDataRow != null && refObjectLocalizedDataRow.Length > 0)
                        {
                            foreach (var localizedDataRow in refObjectLocalizedDataRow)
                            {
                                var cultureInfoName = localizedDataRow.GetSafeValue(this.ColumnNameForLocalizedDataCultureInfoName, string.Empty);
                                // An empty culture name maps to the configured invariant culture;
                                // an unknown non-empty name makes CultureInfo.GetCultureInfo throw
                                // CultureNotFoundException, which ends the enumeration.
                                var cultureInfo = string.IsNullOrEmpty(cultureInfoName) ? RefObjectDataLoaderADO<TKey, TValue, T>.InvariantCultureInfo : CultureInfo.GetCultureInfo(cultureInfoName);

                                // Loop to loop all localized metadata
                                foreach (var localizedProperty in this.LocalizedPropertyMetadatas)
                                {
                                    // Register localized data information for this culture
                                    refObject.RegisterLocalizedData(cultureInfo, localizedProperty, localizedDataRow.GetSafeValue(localizedProperty.ColumnName, localizedProperty.PropertyType, localizedProperty.DefaultValue));
                                }
                            }

                            // This is set only after at least one localized row matched, so such
                            // an object skips the invariant-culture defaults below, even if none
                            // of its rows named the invariant culture.
                            localizedDataRegistered = true;
                        }
                    }

                    if (!localizedDataRegistered)
                    {
                        // No localized data found for this refObject or there is no localized data
                        // Register in invariant culture
                        foreach (var localizedProperty in this.LocalizedPropertyMetadatas)
                        {
                            // Text gets an empty string here, because its metadata was built with
                            // that default.
                            refObject.RegisterLocalizedData(RefObjectDataLoaderADO<TKey, TValue, T>.InvariantCultureInfo, localizedProperty, localizedProperty.DefaultValue);
                        }
                    }

                    // Return the new refObject
                    yield return refObject;
                }
            }
        }

        /// <summary>
        /// Returns null when the table is null, has no columns or rows, or lacks the code column;
        /// GetData treats null as no match.
        /// </summary>
        private DataRow[] GetLocalizedDataRow(DataTable localizedDataDataTable, TKey code)
        {
            if (localizedDataDataTable == null || localizedDataDataTable.Columns.Count == 0 || localizedDataDataTable.Rows.Count == 0 || !localizedDataDataTable.Columns.Contains(this.ColumnNameForLocalizedDataCode)) { return null; }

            // Builds a DataTable.Select filter that compares the code column with the code as a
            // quoted string, doubling single quotes so the filter parses; for example, the code
            // A'B gives CODE='A''B'.
            var select = this.ColumnNameForLocalizedDataCode + "='" + Convert.ToString(code).Replace("'", "''") + "'";
            return localizedDataDataTable.Select(select);
        }
        #endregion
    }
}
