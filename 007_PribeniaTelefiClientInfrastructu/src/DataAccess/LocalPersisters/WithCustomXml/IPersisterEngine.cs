namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Permet de persister des données sérialisé de type <see cref="string"/>.
    /// </summary>
    internal interface IPersisterEngine
    {
        /// <summary>
        /// Clears this instance.
        /// </summary>
        void Clear();

        /// <summary>
        /// Enumerates the local data.
        /// </summary>
        /// <returns></returns>
        IEnumerable<LocalData> EnumerateLocalData();

        /// <summary>
        /// Persists the specified store key.
        /// </summary>
        /// <param name="storeKey">The store key.</param>
        /// <param name="serializedData">The serialized data.</param>
        /// <param name="saveTime">The save time.</param>
        void Persist(string storeKey, string serializedData, DateTime saveTime);

        /// <summary>
        /// Tries the get serialized datas.
        /// </summary>
        /// <param name="storeKey">The store key.</param>
        /// <param name="saveDateLocal">The save time.</param>
        /// <param name="serializedDatas">The serialized datas.</param>
        /// <returns></returns>
        bool TryGetSerializedDatas(string storeKey, out DateTime saveDateLocal, out string serializedDatas);
    }
}
