namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Navigation à faire une fois la réponse à une question appliquée.
    /// </summary>
    public enum NavigationChoiceForAnswer
    {
        DontNavigate,
        StayInWorkflow,
        Stay,
        CheckSubordinateValidity,
        CheckIfOpenable,
        StayOnCurrentScreen,
        OpenToChoosenScreen,
        // Le dialogue de question (QuestionDialogViewModel) ne lit que StayOnCurrentScreen et OpenToChoosenScreen : une réponse
        // qui poursuit la navigation que la question a interrompue ouvre l'écran demandé.
        PerformDefaultNavigation = OpenToChoosenScreen,
        ContinueNavigation = OpenToChoosenScreen,
        Leave = OpenToChoosenScreen,
        QuestionSolveStay,
        QuestionSolveGoBack
    }
}
