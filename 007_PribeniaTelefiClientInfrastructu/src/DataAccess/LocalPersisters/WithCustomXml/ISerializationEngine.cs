namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    /// <summary>
    /// Interface d'un module de sérialisation. 
    /// </summary>
    internal interface ISerializationEngine
    {
        /// <summary>
        /// Effectue la désérialisation d'une quantité de données.
        /// </summary>
        /// <typeparam name="T">Le type de données à retourner.</typeparam>
        /// <param name="serializedDatas">Les données sérialisé à désérialiser.</param>
        /// <returns>Les données déserialisées.</returns>
        T Deserialize<T>(string serializedDatas);

        /// <summary>
        /// Effectue la sérialisation d'une quantité de données.
        /// </summary>
        /// <typeparam name="T">Le type de données à retourner.</typeparam>
        /// <param name="data">Les données à sérialiser.</param>
        /// <returns>Les données sérialisées.</returns>
        string Serialize<T>(T data);
    }
}
