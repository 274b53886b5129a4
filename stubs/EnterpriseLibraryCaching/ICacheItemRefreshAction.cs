// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching.ICacheItemRefreshAction (Enterprise Library is not
// served): only the type of the refresh argument of CacheManager.Add, which the callers pass as null.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public interface ICacheItemRefreshAction
    {
    }
}
