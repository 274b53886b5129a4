/*
 * Turns source items into ref objects keyed by Code and attaches a localized value per property
 * and culture. The constructor builds the list of localized properties: Text, taken by the given
 * extractor, followed by any a subclass adds. GetData loads the source items once per supported
 * culture, merges items sharing a Code into the first ref object created for it, and registers
 * each property's extracted value under that culture. CreateAndInitializeRefObject builds a single
 * ref object and registers the same extracted values for every supported culture.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Common.Logging;
using System.Globalization;

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    public abstract class RefObjectDataLoaderAdapter<TKey, TValue, TRefObject, TObjectToAdapt>
        : IRefObjectDataLoader<TKey, TValue, TRefObject>
        where TKey : IComparable
        where TRefObject : IRefObject<TKey, TValue, TRefObject>, IRegisterLocalizedData<TRefObject>
    {
        #region Private static readonly members

        /// <summary>
        /// A static field of a generic class, so it is read once per constructed type; it is the
        /// culture tried when loading for a supported culture throws.
        /// </summary>
        private static readonly CultureInfo InvariantCultureInfo = Configurator.GetInvariantCultureInfoFromConfigSection();

        #endregion Private static readonly members

        #region Protected instance members

        protected readonly ILog Logger;

        #endregion Protected instance members

        #region Private members

        /// <summary>
        /// Holds the Text entry first, then the subclass entries; values are registered on each ref
        /// object in this order.
        /// </summary>
        private readonly List<LocalizedPropertyMetadataFromObject> _localizedPropertyMetadatas;

        #endregion Private members

        #region Protected abstract methods

        /// <summary>
        /// indexOfDataToAdapt, as passed by GetData, is the position among the non-null items of
        /// the current culture's load, counting from 0.
        /// </summary>
        protected abstract TRefObject CreateRefObject(TObjectToAdapt dataToAdapt, Int32 indexOfDataToAdapt);

        /// <summary>
        /// Called once per supported culture by GetData; a null result skips that culture, and an
        /// exception leads to a second load in the invariant culture.
        /// </summary>
        protected abstract IEnumerable<TObjectToAdapt> LoadDatasToAdapt(CultureInfo cultureInfo);

        #endregion Protected abstract methods

        #region Constructors

        protected RefObjectDataLoaderAdapter(Func<TObjectToAdapt, Object> textExtractorFunction)
        {
            if (textExtractorFunction == null)
            {
                throw new ArgumentNullException($"{nameof(textExtractorFunction)}");
            }

            Logger = LogManager.GetLogger(GetType());
            _localizedPropertyMetadatas = new List<LocalizedPropertyMetadataFromObject>();

            LocalizedPropertyMetadatas.Add(
                                            new LocalizedPropertyMetadataFromObject(
                                                                                    r => r.Text,
                                                                                    typeof(String),
                                                                                    textExtractorFunction
                                                                                   )
                                          );

            // This virtual call runs before a derived constructor's body, so an override can rely
            // only on state set up before that point.
            foreach (LocalizedPropertyMetadataFromObject item in GetLocalizedPropertyMetadatas())
            {
                LocalizedPropertyMetadatas.Add(item);
            }
        }

        #endregion Constructors

        #region Private instance properties

        private List<LocalizedPropertyMetadataFromObject> LocalizedPropertyMetadatas
        {
            get { return _localizedPropertyMetadatas; }
        }

        #endregion Private instance properties

        #region IRefObjectDataLoader<TKey,TValue,TRefObject> Members

        public IEnumerable<TRefObject> GetData()
        {
            CultureInfo[] supportedCultureInfos = CultureInfoManager.GetSupportedCultureInfo();
            // A null or empty culture list makes GetData yield nothing at all.
            if (supportedCultureInfos == null)
            {
                yield break;
            }

            if (supportedCultureInfos.Length == 0)
            {
                yield break;
            }

            // The first ref object created for a Code is kept. Later items with the same Code,
            // from this culture or another, only add their localized values to it. Example:
            // cultures fr and en each load an item with Code 5, giving one ref object with Text
            // registered for both fr and en.
            Dictionary<TKey, TRefObject> data = new Dictionary<TKey, TRefObject>();
            foreach (CultureInfo supportedCultureInfo in supportedCultureInfos)
            {
                IEnumerable<TObjectToAdapt> datasToAdapt = LoadDatasToAdapt(supportedCultureInfo, InvariantCultureInfo);
                if (datasToAdapt != null)
                {
                    // Counts only non-null items, so a null entry does not use up an index.
                    Int32 i = 0;
                    foreach (TObjectToAdapt dataToAdapt in datasToAdapt)
                    {
                        if (dataToAdapt != null)
                        {
                            // CreateRefObject runs even for a duplicate Code; the new object is
                            // only used to read its Code and is then replaced by the stored one.
                            TRefObject refObject = CreateRefObject(dataToAdapt, i);
                            if (!data.ContainsKey(refObject.Code))
                            {
                                data.Add(refObject.Code, refObject);
                            }
                            else
                            {
                                refObject = data[refObject.Code];
                            }

                            foreach (LocalizedPropertyMetadataFromObject localizedPropertyMetadataFromObject in LocalizedPropertyMetadatas)
                            {
                                refObject.RegisterLocalizedData(
                                                                supportedCultureInfo,
                                                                localizedPropertyMetadataFromObject,
                                                                localizedPropertyMetadataFromObject.DataExtractorFunction(dataToAdapt)
                                                               );
                            }

                            i++;
                        }
                    }
                }
            }

            // The iterator runs lazily, so nothing is loaded until enumeration starts, and each
            // new enumeration loads every culture again.
            foreach (TRefObject refObject in data.Values)
            {
                yield return refObject;
            }
        }
        #endregion IRefObjectDataLoader<TKey,TValue,TRefObject> Members

        #region Protected instance methods

        protected TRefObject CreateAndInitializeRefObject(TObjectToAdapt dataToAdapt, Int32 indexOfDataToAdapt)
        {
            // A null source item gives the default value without calling CreateRefObject.
            if (dataToAdapt == null)
            {
                return default;
            }

            TRefObject refObject = CreateRefObject(dataToAdapt, indexOfDataToAdapt);

            CultureInfo[] supportedCultureInfos = CultureInfoManager.GetSupportedCultureInfo();
            foreach (CultureInfo supportedCultureInfo in supportedCultureInfos)
            {
                // Unlike GetData, a single source item supplies the value for every culture, so
                // each culture gets the same extracted value.
                foreach (LocalizedPropertyMetadataFromObject localizedPropertyMetadataFromObject in LocalizedPropertyMetadatas)
                {
                    refObject.RegisterLocalizedData(supportedCultureInfo, localizedPropertyMetadataFromObject, localizedPropertyMetadataFromObject.DataExtractorFunction(dataToAdapt));
                }
            }

            return refObject;
        }

        /// <summary>
        /// The default adds nothing, which leaves Text as the only localized property.
        /// </summary>
        protected virtual IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }
        #endregion Protected instance methods

        #region Private methods

        private IEnumerable<TObjectToAdapt> LoadDatasToAdapt(CultureInfo cultureInfo, CultureInfo invariantCultureInfo)
        {
            try
            {
                return LoadDatasToAdapt(cultureInfo);
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors du chargement des données pour le RefObject '{0}' dans la culture '{1}': tentative de chargement des données dans l'invariante culture '{2}'", typeof(TRefObject).FullName, cultureInfo.Name, invariantCultureInfo.Name), ex);
                // An exception from this second load is not caught and propagates out of GetData.
                return LoadDatasToAdapt(invariantCultureInfo);
            }
        }

        #endregion Private methods

        /// <summary>
        /// Pairs a property expression on the ref object with the function that reads that
        /// property's value from a source item.
        /// </summary>
        public class LocalizedPropertyMetadataFromObject : LocalizedPropertyMetadata<TRefObject>
        {
            #region Variables

            private readonly Func<TObjectToAdapt, Object> _dataExtractorFunction;

            #endregion Variables

            #region Constructors

            public LocalizedPropertyMetadataFromObject(Expression<Func<TRefObject, Object>> expression, Type propertyType, Func<TObjectToAdapt, Object> dataExtractorFunction)
                : base(expression, propertyType)
            {
                if (dataExtractorFunction == null)
                {
                    throw new ArgumentNullException(nameof(dataExtractorFunction));
                }

                _dataExtractorFunction = dataExtractorFunction;
            }

            #endregion Constructors

            #region Properties

            public Func<TObjectToAdapt, Object> DataExtractorFunction
            {
                get { return _dataExtractorFunction; }
            }

            #endregion Properties
        }
    }
}
