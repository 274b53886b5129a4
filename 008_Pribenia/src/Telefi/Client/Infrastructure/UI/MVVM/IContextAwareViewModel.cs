namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// Permet de définir un viewModel ayant accès à un context
    /// </summary>
    public interface IContextAwareViewModel
    {
        /// <summary>
        /// Returns the context set by SetContext; its type is left to the implementer.
        /// </summary>
        object GetContext();

        void SetContext(object context);
    }
}
