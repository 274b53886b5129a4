namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Résultat de l'action d'une réponse : un message éventuel à montrer avant de naviguer.
    /// </summary>
    public class AnswerResult
    {
        public AnswerResult()
        {
        }

        public AnswerResult(string messageToShow)
        {
            this.MessageToShow = messageToShow;
        }

        public bool HasMessageToShow
        {
            get { return !string.IsNullOrEmpty(this.MessageToShow); }
        }

        public string MessageToShow { get; private set; }
    }
}
