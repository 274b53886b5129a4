namespace Pribenia.Telefi.Client.Infrastructure.ServiceLocation
{
    /// <summary>
    /// Provides a static way of searching registered services from various configuration providers
    /// </summary>
    /// <example>
    /// Default configuration provider
    /// <code>
    /// var serviceLocator = ServiceLocator.Current;
    /// var factory = serviceLocator.Resolve&lt;IFactory&gt;();
    /// factory.DoWork();
    /// </code>
    /// </example>
    public static class ServiceLocator
    {
        #region --- [Variables] -------------------------------------
        private static ServiceLocatorProvider currentProvider;
        #endregion

        #region --- [Properties] ------------------------------------
        /// <summary>
        /// Resolves access to the current <see cref="IServiceLocator"/>
        /// </summary>
        public static IServiceLocator Current
        {
            get
            {
                // Until SetLocatorProvider has been called the delegate is null, so reading
                // Current before that throws NullReferenceException; a new call replaces the
                // provider for every later reader.
                return currentProvider.Invoke();
            }
        }
        #endregion

        #region --- [Method] ----------------------------------------
        /// <summary>
        /// Sets the localizer delegate to use when looking for the current <see cref="IServiceLocator"/>
        /// </summary>
        /// <param name="newProvider">The new provider.</param>
        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            // The delegate is kept, not its result, so each read of Current invokes it again and
            // may return a different locator.
            currentProvider = newProvider;
        }
        #endregion
    }
}
