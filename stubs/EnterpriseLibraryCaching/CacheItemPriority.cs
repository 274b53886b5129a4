// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching.CacheItemPriority (Enterprise Library is not served).
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public enum CacheItemPriority
    {
        None = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        NotRemovable = 4,
    }
}
