using System.Resources;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    public static class ExtensionsOfResourceManager
    {
        /// <summary>
        /// A null name is looked up as empty. A missing key, or a thrown exception, returns name.
        /// </summary>
        public static string GetStringOrDefaultToName(this ResourceManager resourceManager, string name)
        {
            var result = name ?? string.Empty;

            if (resourceManager == null)
                return result;

            try
            {
                return resourceManager.GetString(result) ?? result;
            }
            catch
            {
                return result;
            }
        }
    }
}
