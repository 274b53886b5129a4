using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Caliburn.Core.Invocation;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Common.Logging;
using CommonServiceLocator;
using System.Timers;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.ViewModels
{
    /// <summary>
    /// Dialog de question/réponse
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Transient, ComponentServiceType.Service)]
    public class QuestionDialogViewModel : Presenter, ITelefiCanvasShellView
    {
        #region "ButtonModel" Class

        /// <summary>
        /// Classe interne permettant de représenter une réponse possible et de stocker les données associées à cette réponse
        /// </summary>
        public class ButtonModel
        {
            public ButtonModel(Answer answer)
            {
                // Content and ToolTip are read once from the answer at construction time. Later
                // changes to the Answer are not reflected in the button.
                Answer = answer;
                Content = answer.Content;
                ToolTip = answer.Tooltip;
            }

            /// <summary>
            /// Représente la réponse possible
            /// </summary>
            public Answer Answer { get; private set; }

            /// <summary>
            /// Représente le contenu du bouton associé a la réponse possible
            /// </summary>
            public object Content { get; private set; }

            /// <summary>
            /// Représente la info-bulle affichée lorsque l'utilisateur pointe le bouton associé a la réponse possible avec la souris
            /// </summary>
            public object ToolTip { get; set; }
        }
        #endregion

        private readonly ShellViewModel ShellViewModel;
        private ViewModelPath Path;
        private string _questionText;
        private string _dialogTitre;
        private bool _questionAnswered;
        private bool _hasAnswerResultMessageToShow;
        private string _answerResultMessage;
        private BindableCollection<ButtonModel> _buttons = new BindableCollection<ButtonModel>();
        /// <summary>
        /// Entries are keyed by Answer, so each answer maps to one PossibleAnswer. Buttons holds
        /// the same answers in the order they were first seen.
        /// </summary>
        private readonly Dictionary<Answer, PossibleAnswer> PossibleAnwsers = new Dictionary<Answer, PossibleAnswer>();
        /// <summary>
        /// The timer ticks every 3200 ms and is never set to fire only once. A started timer
        /// therefore keeps raising Elapsed until ExitQuestionDialog stops it, and
        /// ExitQuestionDialog always stops it first.
        /// </summary>
        private readonly Timer Timer = new Timer(3200);
        protected static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public QuestionDialogViewModel(ShellViewModel shellViewModel)
        {
            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }
            ShellViewModel = shellViewModel;

            Timer.Elapsed += TimerElapsed;
        }

        /// <summary>
        /// Donne/définit le résultat de la action associée a la réponse actuelle
        /// </summary>
        public string AnswerResultMessage
        {
            get
            {
                return _answerResultMessage;
            }
            set
            {
                // Setting the same value does nothing, so no PropertyChanged is raised. The same
                // check is used by the other notifying setters.
                if (string.Equals(_answerResultMessage, value))
                {
                    return;
                }

                _answerResultMessage = value;
                NotifyOfPropertyChange(() => AnswerResultMessage);
            }
        }

        /// <summary>
        /// Donne/définit la liste des "boutons" qui représenteront les différentes réponses possibles à la question actuelle
        /// </summary>
        public BindableCollection<ButtonModel> Buttons
        {
            get
            {
                return _buttons;
            }
            set
            {
                // This setter has no equality check, so assigning the same collection still raises
                // PropertyChanged.
                _buttons = value;
                NotifyOfPropertyChange(() => Buttons);
            }
        }

        /// <summary>
        /// Donne le type de canvas à utiliser pour afficher ce viewmodel
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.QuestionDialog;
            }
        }

        /// <summary>
        /// Donne le type du viewmodel actif, i.e. dont le dialog de question/réponse est fille
        /// </summary>
        private Type CurrentViewModelType { get; set; }

        /// <summary>
        /// Donne ou définit une valeur indiquant si un message doit s'afficher au dessus de la réponse courante
        /// </summary>
        public bool HasAnswerResultMessageToShow
        {
            get
            {
                return _hasAnswerResultMessageToShow;
            }
            set
            {
                if (_hasAnswerResultMessageToShow == value)
                {
                    return;
                }

                _hasAnswerResultMessageToShow = value;
                NotifyOfPropertyChange(() => HasAnswerResultMessageToShow);
            }
        }

        /// <summary>
        /// Donne une valeur indiquant si ce dialog possède une sous fenêtre
        /// </summary>
        private bool HasViewModelSubordinate { get { return ViewModelSubordinate != null; } }

        /// <summary>
        /// Donne la valeur indiquant si l'icône RdC doit être visible
        /// </summary>
        public bool IconContextuelEstVisible { get { return true; } }

        /// <summary>
        /// Donne le chemin contenant les informations contextuelles permetant a ce viewmodel d'afficher correctement les icones du bandeau
        /// </summary>
        ViewModelPath IViewModel.Path
        {
            get { return Path; }
        }

        /// <summary>
        /// Donne la valeur indiquant si les menus de navigation doit être visible
        /// </summary>
        public bool MenuNavigationEstVisible { get { return false; } }

        /// <summary>
        /// Donne la valeur indiquant si l'icône de menu principal doit être actif
        /// </summary>
        public bool MenuPrincipalEstActif { get { return false; } }

        /// <summary>
        /// Donne la valeur indiquant si l'icône de menu principal doit être visible
        /// </summary>
        public bool MenuPrincipalEstVisible { get { return true; } }

        /// <summary>
        /// Donne la valeur indiquant si l'icône de menu rosace doit être visible
        /// </summary>
        public virtual bool MenuRosaceEstVisible { get { return false; } }

        /// <summary>
        /// Donne ou définit le choix de navigation lié à la réponse de l'utilisateur
        /// </summary>
        private NavigationChoiceForAnswer NavigationChoice { get; set; }

        /// <summary>
        /// Donne ou définit une valeur indiquant si l'utilisateur a fourni sa réponse à la question posée
        /// </summary>
        public bool QuestionAnswered
        {
            get
            {
                return _questionAnswered;
            }
            set
            {
                if (_questionAnswered == value)
                {
                    return;
                }

                _questionAnswered = value;
                NotifyOfPropertyChange(() => QuestionAnswered);
            }
        }

        /// <summary>
        /// Donne ou définit le texte de la question posée
        /// </summary>
        public string QuestionText
        {
            get
            {
                return _questionText;
            }
            set
            {
                if (string.Equals(_questionText, value))
                {
                    return;
                }

                _questionText = value;
                NotifyOfPropertyChange(() => QuestionText);
            }
        }

        /// <summary>
        /// Donne ou définit le titre
        /// </summary>
        public string DialogTitre
        {
            get
            {
                return _dialogTitre;
            }
            set
            {
                if (string.Equals(_dialogTitre, value))
                {
                    return;
                }

                _dialogTitre = value;
                NotifyOfPropertyChange(() => DialogTitre);
            }
        }

        /// <summary>
        /// Donne les informations permettant de savoir si l'icône RdC indique ou non le marché à utiliser, si possible, pour la prochaine fenêtre 
        /// à afficher
        /// Non applicable
        /// </summary>
        public IMarche RosaceIconeMarche { get { return null; } }

        /// <summary>
        /// Donne ou définit la fenêtre fille (définissant des comportements supplémentaires à la question/réponse)
        /// </summary>
        public ITelefiSubordinateForQuestionDialog ViewModelSubordinate { get; set; }

        /// <summary>
        /// Donne ou définit le type du viewmodel visé par la réponse de l'utilisateur à la question posée
        /// </summary>
        private Type ViewModelToGoType { get; set; }

        #region Overrides of Screen

        /// <summary>
        /// Called when activating.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            if (HasViewModelSubordinate)
            {
                // The subordinate follows the dialog's lifecycle. It is activated after the dialog
                // here, and it is deactivated and shut down before the dialog in the matching
                // overrides.
                ViewModelSubordinate.Activate();
            }
        }

        /// <summary>
        /// Called when deactivating.
        /// </summary>
        public override void Deactivate()
        {
            if (HasViewModelSubordinate)
            {
                ViewModelSubordinate.Deactivate();
            }
            base.Deactivate();            
        }
        #endregion

        public void ExitQuestionDialog()
        {
            // The timer is stopped before navigating because this method is reached from the
            // timer, from the user confirming the message, and directly from SelectAnswer.
            // Stopping it keeps any of these paths from triggering a later second OpenScreen.
            Timer.Stop();

            // Determination du viewmodel à afficher en fonction de la réponse donnée

            Type viewModelTypeToGo = null;

            // Any NavigationChoice value other than these two leaves viewModelTypeToGo null, and that
            // null is passed to OpenScreen as it is.
            switch (NavigationChoice)
            {
                case NavigationChoiceForAnswer.StayOnCurrentScreen:
                    viewModelTypeToGo = CurrentViewModelType;
                    break;
                case NavigationChoiceForAnswer.OpenToChoosenScreen:
                    viewModelTypeToGo = ViewModelToGoType;
                    break;
            }

            ShellViewModel.OpenScreen(viewModelTypeToGo);
        }

        #region Overrides of Initializable

        /// <summary>
        /// Called on first activation only, after <see cref="Initialize"/> but before <see cref="Presenter.Activate()"/>
        /// </summary>
        public override void Initialize()
        {
            if (HasViewModelSubordinate)
            {
                // The subordinate is initialized before base.Initialize, so it is ready by the
                // time the dialog's own initialization finishes.
                ViewModelSubordinate.Initialize();
            }
            base.Initialize();
        }

        #endregion

        /// <summary>
        /// Exécute l'action (sécurisée ou non) liée à la réponse de l'utilisateur sélectionnée
        /// </summary>
        /// <param name="answer"></param>
        [AsyncAction(BlockInteraction = true)]
        public void SelectAnswer(Answer answer)
        {
            // Answers not registered by SetupQuestionAndButtons are ignored. This includes every
            // answer when Setup has never been called.
            if (!PossibleAnwsers.ContainsKey(answer))
            {
                return;
            }

            PossibleAnswer possibleAnswerSelected = PossibleAnwsers[answer];

            // When the chosen answer requires it and a subordinate exists, an invalid subordinate
            // cancels the answer with no feedback. The action is not run, and QuestionAnswered and
            // NavigationChoice stay unchanged.
            if (possibleAnswerSelected.ForceSubordinateToBeValidBeforeNavigate && 
                HasViewModelSubordinate && 
                !ViewModelSubordinate.IsSubordinateValid())
            {
                return;
            }

            AnswerResult result;

            try
            {
                // The action runs inside a try block so that a failing action still ends the
                // dialog: its exception message becomes the result message, and the dialog shows
                // it and then navigates like any other answer.
                result = possibleAnswerSelected.GetAnswerResult();
            }
            catch (Exception e)
            {
                // Only the answer and the question text are logged here. The exception object is
                // not passed to the logger.
                Logger.Warn(m => m("Une erreur s'est produite lors de l'éxécution de l'action correspondant à la réponse '{0}' pour la question '{1}'", answer, QuestionText ?? "<null>"));
                result = new AnswerResult(e.Message);
            }

            // NavigationChoice must be set before the message timer starts or ExitQuestionDialog
            // runs, because both read it to choose the next screen.
            QuestionAnswered = true;
            NavigationChoice = possibleAnswerSelected.NavigationChoice;
            // With a message, the dialog stays open until the timer fires or the user confirms it.
            // Without one, it navigates straight away.
            if (result.HasMessageToShow)
            {
                AnswerResultMessage = result.MessageToShow;
                HasAnswerResultMessageToShow = true;
                Timer.Start();
            }
            else
            {
                Execute.OnUIThread(() =>
                {
                    ExitQuestionDialog();
                });
            }
        }

        public void ValiderLectureMessage()
        {
            Timer.Stop();
            // Calling the handler directly closes the dialog at once when the user confirms the
            // message. The timer is stopped first so that an Elapsed event that has not yet fired
            // does not trigger a second navigation.
            TimerElapsed(null, null);
        }

        /// <summary>
        /// Paramètre l'instance du viewmodel avant de l'afficher
        /// </summary>
        /// <param name="currentViewModel">Viewmodel actif, i.e. dont le dialog de question/réponse est fille</param>
        /// <param name="viewModelSubordinate">Viewmodel fille servant à afficher les détails complémentaires à la question/réponse</param>
        /// <param name="viewModelToGo">Viewmodel ouvert lorsque l'utilisateur choisit de ne pas rester sur le viewmodel actif</param>
        public void Setup(ITelefiSupportCustomShutdown currentViewModel, ITelefiSubordinateForQuestionDialog viewModelSubordinate, IViewModel viewModelToGo)
        {
            if (currentViewModel == null)
            {
                throw new ArgumentNullException("currentViewModel");
            }

            if (viewModelToGo == null)
            {
                throw new ArgumentNullException("viewModelToGo");
            }

            // Only the types are kept. ExitQuestionDialog asks the shell to open a screen by type
            // and does not reuse these instances.
            CurrentViewModelType = currentViewModel.GetType();
            ViewModelSubordinate = viewModelSubordinate;
            ViewModelToGoType = viewModelToGo.GetType();

            // Mise à jour des données relatives au chemin du viewmodel pour l'affichage de l'icone contextuelle correspondant au choix de marché

            if (ViewModelSubordinate != null)
            {
                // The subordinate's Path is preferred. If it is null, the active view model's Path
                // is used in the block below.
                Path = ViewModelSubordinate.Path;
            }

            // S'il n'y a pas de viewmodel subordonné ou pas de chemin défini dans ce dernier, on peut utiliser le chemin du viewmodel actif

            if (Path == null && currentViewModel != null)
            {
                Path = currentViewModel.Path;
            }

            // Initialisation de la question et des choix possibles pour la réponse utilisateur

            SetupQuestionAndButtons(currentViewModel);
        }

        #region Overrides of Initializable

        /// <summary>
        /// Called on presenter shutdown.
        /// </summary>
        public override void Shutdown()
        {
            if (HasViewModelSubordinate)
            {
                ViewModelSubordinate.Shutdown();
            }
            base.Shutdown();
        }

        #endregion

        /// <summary>
        /// Non applicable
        /// </summary>
        /// <param name="path"></param>
        void IViewModel.SetPath(ViewModelPath path) { }

        /// <summary>
        /// Configure la question posée ainsi que les différentes réponses possibles
        /// </summary>
        /// <param name="currentViewModel">Viewmodel actif, i.e. dont le dialog de question/réponse est fille</param>
        private void SetupQuestionAndButtons(ITelefiSupportCustomShutdown currentViewModel)
        {
            QuestionText = currentViewModel.GetQuestionText();
            DialogTitre = currentViewModel.GetDialogTitre();

            // Both collections are cleared together so that calling Setup again replaces the
            // previous question instead of adding to it. Buttons is cleared in place, which keeps
            // the existing bound collection.
            PossibleAnwsers.Clear();
            Buttons.Clear();

            foreach (PossibleAnswer possibleAnswer in currentViewModel.GetPossibleAnswers())
            {
                // Null entries are skipped. For a repeated Answer, the first entry wins and later
                // duplicates get no button.
                if (possibleAnswer == null)
                {
                    continue;
                }

                if (PossibleAnwsers.ContainsKey(possibleAnswer.Answer))
                {
                    continue;
                }

                PossibleAnwsers.Add(possibleAnswer.Answer, possibleAnswer);

                Buttons.Add(new ButtonModel(possibleAnswer.Answer));
            }
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so ExitQuestionDialog
            // has to be marshalled back to the UI thread before it touches the shell.
            Execute.OnUIThread(() =>
            {
                ExitQuestionDialog();
            });
        }
    }
}
