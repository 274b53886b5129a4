using System;

namespace Pribenia.Telefi.Client.Interfaces.Infrastructure
{
    /// <summary>
    /// Une réponse possible à une question, la navigation qui la suit et l'action qu'elle exécute.
    /// </summary>
    public class PossibleAnswer
    {
        private readonly Func<AnswerResult> _action;

        public PossibleAnswer(Answer answer, NavigationChoiceForAnswer navigationChoice, bool forceSubordinateToBeValidBeforeNavigate)
            : this(answer, navigationChoice, forceSubordinateToBeValidBeforeNavigate, null)
        {
        }

        public PossibleAnswer(Answer answer, NavigationChoiceForAnswer navigationChoice, bool forceSubordinateToBeValidBeforeNavigate, Func<AnswerResult> action)
        {
            this.Answer = answer;
            this.NavigationChoice = navigationChoice;
            this.ForceSubordinateToBeValidBeforeNavigate = forceSubordinateToBeValidBeforeNavigate;
            this._action = action;
        }

        public Answer Answer { get; private set; }

        /// <summary>
        /// Vrai quand l'écran subordonné doit être valide pour que la réponse s'applique.
        /// </summary>
        public bool ForceSubordinateToBeValidBeforeNavigate { get; private set; }

        public NavigationChoiceForAnswer NavigationChoice { get; private set; }

        /// <summary>
        /// Exécute l'action de la réponse ; sans action, le résultat n'a pas de message.
        /// </summary>
        public AnswerResult GetAnswerResult()
        {
            return this._action != null ? this._action() : new AnswerResult();
        }
    }
}
