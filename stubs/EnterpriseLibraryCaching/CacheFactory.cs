// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching.CacheFactory (Enterprise Library is not served):
// one named cache manager per name, each over its own System.Runtime.Caching.MemoryCache.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public static class CacheFactory
    {
        private static readonly Dictionary<string, CacheManager> managers = new Dictionary<string, CacheManager>(StringComparer.Ordinal);

        public static CacheManager GetCacheManager(string cacheManagerName)
        {
            if (string.IsNullOrEmpty(cacheManagerName))
                throw new ArgumentException("A cache manager name is required.", "cacheManagerName");

            lock (managers)
            {
                CacheManager manager;
                if (!managers.TryGetValue(cacheManagerName, out manager))
                {
                    // Any non-empty name gets a manager here; Enterprise Library builds only
                    // managers named in its configuration.
                    manager = new CacheManager(cacheManagerName);
                    managers.Add(cacheManagerName, manager);
                }
                return manager;
            }
        }
    }
}
