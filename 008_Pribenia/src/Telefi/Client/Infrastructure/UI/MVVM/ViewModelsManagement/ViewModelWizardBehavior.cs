namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Starts at 1, so the default value 0 matches no member.
    /// </summary>
    public enum ViewModelWizardBehavior
    {
        Linear = 1,
        Cyclic = 2,
        // Wizards side by side (the file-building module): each one is reached in turn, as in Linear.
        Brothers = 3,
        // One-screen wizards whose checker moves the simulator a step and reopens the same screen, as in Cyclic.
        CreateNewViewModelInstanceAtEachShowViewModel = Cyclic,
        Mandatory = Cyclic,
        MustBeInSpecificConfiguration = Cyclic
    }
}
