namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Starts at 1, so the default value 0 matches no member.
    /// </summary>
    public enum ViewModelWizardBehavior
    {
        Linear = 1,
        Cyclic = 2
    }
}
