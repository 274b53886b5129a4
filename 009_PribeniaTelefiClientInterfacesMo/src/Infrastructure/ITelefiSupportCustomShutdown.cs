using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Écran qui pose une question avant d'être quitté.
    /// </summary>
    public interface ITelefiSupportCustomShutdown : IViewModel
    {
        IEnumerable<PossibleAnswer> GetPossibleAnswers();

        string GetQuestionText();

        string GetDialogTitre();

        /// <summary>
        /// Type de l'écran affiché sous la question, ou null.
        /// </summary>
        Type GetSubordinateViewModelType();

        /// <summary>
        /// Faux quand l'écran peut être quitté vers viewModelPathToGo sans question.
        /// </summary>
        bool NeedToAskQuestion(ViewModelPath viewModelPathToGo);
    }
}
