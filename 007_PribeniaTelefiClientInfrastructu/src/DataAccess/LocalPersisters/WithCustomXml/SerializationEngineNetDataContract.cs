using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters.WithCustomXml
{
    /// <summary>
    /// Implémentation du <see cref="ISerializationEngine"/> réalisé avec les fonctionnalités de base de la plateforme
    /// </summary>
    internal class SerializationEngineNetDataContract : ISerializationEngine
    {
        #region Methods
        #region Méthodes de l'interface implémenté 'ISerializationEngine'
        /// <see cref="ISerializationEngine.Deserialize"/>
        public T Deserialize<T>(string serializedDatas)
        {
            if (string.IsNullOrEmpty(serializedDatas))
            {
                throw new ArgumentNullException("serializedDatas");
            }

            T data = default(T);
            var serializedBytes = Convert.FromBase64String(serializedDatas);
            var serializedText = Encoding.UTF8.GetString(serializedBytes);

            // La désérialization ne fonctionne qu'avec des caractères UTF-8 spécifiques.
            // Nous devons enregistrer les données dans un fichier au format UTF-8 et les relire
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(path, serializedText, Encoding.UTF8);
            
            using (var stream = new FileStream(path, FileMode.Open))
            {
                var quotas = new System.Xml.XmlDictionaryReaderQuotas();
                quotas.MaxDepth = 256;
                using (var reader = System.Xml.XmlDictionaryReader.CreateTextReader(stream, quotas))
                {
                    data = (T)new System.Runtime.Serialization.NetDataContractSerializer { Binder = LocalPersisterSerializationBinder.Instance }.ReadObject(reader, true);
                }
            }

            // Nous pouvons effacer le fichier ensuite.
            File.Delete(path);
            return data;
        }

        /// <see cref="ISerializationEngine.Serialize"/>
        public string Serialize<T>(T data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
           
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string serializedData;

            using (var stream = new FileStream(path, FileMode.Create))
            {
                using (System.Xml.XmlDictionaryWriter writer = System.Xml.XmlDictionaryWriter.CreateTextWriter(stream))
                {
                    new System.Runtime.Serialization.NetDataContractSerializer().WriteObject(writer, data);
                    
                }
            }

            // La sérialisation ne fonctionne qu'avec des caractères UTF-8 spécifiques.
            // Nous créons un fichier de sortie puis nous convertissons le résultat en UTF-8.
            serializedData = File.ReadAllText(path, Encoding.UTF8);
            var bytes = Encoding.UTF8.GetBytes(serializedData);
            File.Delete(path);

            return Convert.ToBase64String(bytes);
        }
        #endregion
        #endregion
    }
}
