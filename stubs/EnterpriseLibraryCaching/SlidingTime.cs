// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching.Expirations.SlidingTime (Enterprise Library is not
// served): a sliding expiry, applied by CacheManager.Add as the MemoryCache sliding expiration.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Expirations
{
    public class SlidingTime
    {
        public SlidingTime(TimeSpan slidingExpiration)
        {
            if (slidingExpiration <= TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("slidingExpiration");
            ItemSlidingExpiration = slidingExpiration;
        }

        public TimeSpan ItemSlidingExpiration { get; private set; }
    }
}
