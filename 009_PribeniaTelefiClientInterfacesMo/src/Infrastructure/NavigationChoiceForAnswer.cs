namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Navigation à faire une fois la réponse à une question appliquée.
    /// </summary>
    public enum NavigationChoiceForAnswer
    {
        PerformDefaultNavigation,
        ContinueNavigation,
        DontNavigate,
        StayInWorkflow,
        Stay,
        Leave,
        CheckSubordinateValidity,
        CheckIfOpenable,
        StayOnCurrentScreen,
        OpenToChoosenScreen,
        QuestionSolveStay,
        QuestionSolveGoBack
    }
}
