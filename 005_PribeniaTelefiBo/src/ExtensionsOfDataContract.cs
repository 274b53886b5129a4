using System.IO;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Copie des objets métier.
    /// </summary>
    public static class ExtensionsOfDataContract
    {
        /// <summary>
        /// Copie profonde d'un objet métier : il est sérialisé puis relu par le
        /// DataContractSerializer, comme lors d'un échange avec le serveur. Null reste null.
        /// </summary>
        public static T Clone<T>(this T bo) where T : class
        {
            if (bo == null)
            {
                return null;
            }

            DataContractSerializer serializer = new DataContractSerializer(bo.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, bo);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
