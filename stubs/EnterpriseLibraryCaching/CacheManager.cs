// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching.CacheManager (Enterprise Library is not served):
// GetData and Add handed on to a System.Runtime.Caching.MemoryCache.
using System.Runtime.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public class CacheManager
    {
        private readonly MemoryCache cache;

        internal CacheManager(string name)
        {
            cache = new MemoryCache(name);
        }

        public object GetData(string key)
        {
            return cache.Get(key);
        }

        public void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params SlidingTime[] expirations)
        {
            // Low, Normal and High all become Default here; Enterprise Library scavenges items of
            // lower priority first.
            var policy = new CacheItemPolicy
            {
                Priority = scavengingPriority == CacheItemPriority.NotRemovable ? System.Runtime.Caching.CacheItemPriority.NotRemovable : System.Runtime.Caching.CacheItemPriority.Default
            };
            foreach (SlidingTime expiration in expirations ?? new SlidingTime[0])
            {
                policy.SlidingExpiration = expiration.ItemSlidingExpiration;
            }
            cache.Set(key, value, policy);
        }
    }
}
