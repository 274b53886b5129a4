/*
 * Declares how a dossier view model asks a question before being left: NeedToAskQuestion receives
 * the target path, and the getters supply the dialog title, question text, possible answers and
 * subordinate view model type. Three of them vary with the estEcranTransfert02 flag.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;

namespace Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels
{
    public interface IMontageDossierViewModelCustomShutdown
    {
        IEnumerable<PossibleAnswer> GetPossibleAnswers( bool estEcranTransfert02 );

        string GetQuestionText( bool estEcranTransfert02 );

        string GetDialogTitre();

        System.Type GetSubordinateViewModelType( bool estEcranTransfert02);

        bool NeedToAskQuestion( ViewModelPath viewModelPathToGo );
    }
}
