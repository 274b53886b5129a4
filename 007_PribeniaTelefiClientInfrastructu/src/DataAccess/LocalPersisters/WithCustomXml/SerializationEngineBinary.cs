/*
 * Turns an object into Base64 text by running it through BinaryFormatter into a memory stream, and
 * reverses this by decoding the Base64 back into bytes and deserializing them. Only the read path
 * sets a type binder, LocalPersisterSerializationBinder.Instance.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    /// <summary>
    /// Implémentation du <see cref="ISerializationEngine"/> réalisé avec les fonctionnalités de base de la plateforme
    /// </summary>
    internal class SerializationEngineBinary : ISerializationEngine
    {
        #region Methods
        #region Méthodes de l'interface implémenté 'ISerializationEngine'
        /// <see cref="ISerializationEngine.Deserialize"/>
        public T Deserialize<T>(string serializedDatas)
        {
            // Both null and empty input throw ArgumentNullException, so an empty string never
            // reaches the Base64 decoder.
            if (string.IsNullOrEmpty(serializedDatas))
            {
                throw new ArgumentNullException("serializedDatas");
            }

            // Convert.FromBase64String throws FormatException when the text is not valid Base64.
            using (var ms = new MemoryStream(Convert.FromBase64String(serializedDatas)))
            {
                var bf = new BinaryFormatter { Binder = LocalPersisterSerializationBinder.Instance };
                // The cast throws InvalidCastException if the stored object is not a T.
                return (T)bf.Deserialize(ms);
            }
        }

        /// <see cref="ISerializationEngine.Serialize"/>
        public string Serialize<T>(T data)
        {
            // For a value-type T this check never fires, since a value type is never null.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            byte[] byteArray = null;

            using (var ms = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(ms, data);
                byteArray = ms.GetBuffer();
            }

            // This Base64 text is the form Deserialize takes back.
            return Convert.ToBase64String(byteArray);
        }
        #endregion
        #endregion
    }
}
