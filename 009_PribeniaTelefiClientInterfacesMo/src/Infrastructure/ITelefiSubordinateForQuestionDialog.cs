using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Écran affiché sous une question ; il suit le cycle de vie du dialogue de question.
    /// </summary>
    public interface ITelefiSubordinateForQuestionDialog : IViewModel
    {
        /// <summary>
        /// Faux quand la réponse choisie ne doit pas être appliquée.
        /// </summary>
        bool IsSubordinateValid();
    }
}
