/*
 * Wraps an Enterprise Library cache manager named by the CACHE_NAME app setting, and is active
 * only when CACHE_ENABLE reads TRUE in any letter case. Callers check IsCacheActivate first,
 * because the get and insert methods use the manager without a null check.
 */
using System;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

namespace Pribenia.Tortetec.Technique.Cache
{
    public class CacheHelper
    {
        private CacheManager cacheManager;

        public CacheHelper()
        {
            // Both settings must be present. If the factory lookup fails, the manager stays null,
            // so a configuration error turns caching off instead of throwing.
            if (ConfigurationManager.AppSettings["CACHE_ENABLE"] != null && ConfigurationManager.AppSettings["CACHE_ENABLE"].ToString().ToUpper() == "TRUE" && ConfigurationManager.AppSettings["CACHE_NAME"] != null)
            {
                try
                {
                    cacheManager = CacheFactory.GetCacheManager(ConfigurationManager.AppSettings["CACHE_NAME"]);
                }
                catch
                {
                    cacheManager = null;
                }
            }
        }

        public bool IsCacheActivate()
        {
            if (cacheManager != null)
                return true;
            else
                return false;
        }

        public object GetFromCache(string cacheKey)
        {
            return cacheManager.GetData(cacheKey);
        }

        public void InsertInCache(string cacheKey, object obj)
        {
            // Items expire after CACHE_TIME minutes without access, 20 by default; a non-numeric
            // value makes int.Parse throw.
            int cacheTime = 20;
            if (ConfigurationManager.AppSettings["CACHE_TIME"] != null)
            {
                cacheTime = int.Parse(ConfigurationManager.AppSettings["CACHE_TIME"]);
            }

            cacheManager.Add(cacheKey, obj, CacheItemPriority.Normal, null, new SlidingTime(TimeSpan.FromMinutes(cacheTime)));
        }


    }
}  
