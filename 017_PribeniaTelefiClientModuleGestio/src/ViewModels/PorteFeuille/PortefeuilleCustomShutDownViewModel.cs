/*
 * Supplies the leave-confirmation dialog for the portfolio screens. It provides two answers, a
 * title and question read from PortefeuilleResource, Portefeuille01ViewModel as the subordinate
 * screen type, and NeedToAskQuestion, which decides whether to ask at all. The decision reads
 * PortefeuilleContext.SignatureTerminee and the target module name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources.LocalResource.Portefeuille;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent(ComponentLifeCycle.OneInstancePerUsage, ComponentServiceType.None)]
    public class PortefeuilleCustomShutDownViewModel
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly PortefeuilleContext PortefeuilleContext;

        private readonly IShellViewModel ShellViewModel;

        private readonly IReferentielRepository ReferentielRepository;

        public PortefeuilleCustomShutDownViewModel(IShellViewModel shellViewModel,
          IReferentielRepository referentielRepository, PortefeuilleContext portefeuilleContext)
        {
            if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");
            if (portefeuilleContext == null) throw new ArgumentNullException("portefeuilleContext");
            // The arguments are checked in this order: shellViewModel, portefeuilleContext, then
            // referentielRepository.
            ReferentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
            ShellViewModel = shellViewModel;
            PortefeuilleContext = portefeuilleContext;
        }

        public IEnumerable<PossibleAnswer> GetPossibleAnswers()
        {
            // The button texts are passed as lambdas, so the resource strings are read when
            // invoked rather than when the answer is built. Yes maps to QuestionSolveStay and No
            // to QuestionSolveGoBack. Only the Yes answer passes true as its third argument.
            yield return new PossibleAnswer
              (Answer.Yes(() => PortefeuilleResource.Bouton_Continuer_Contenu,
                () => PortefeuilleResource.Bouton_Continuer_Tooltip), NavigationChoiceForAnswer.QuestionSolveStay, true);

            yield return new PossibleAnswer
              (Answer.No(() => PortefeuilleResource.Bouton_Annuler_Contenu,
                () => PortefeuilleResource.Bouton_Annuler_Tooltip), NavigationChoiceForAnswer.QuestionSolveGoBack, false);
        }

        public string GetDialogTitre()
        {
            return PortefeuilleResource.DialogTitre;
        }

        public string GetQuestionText()
        {
            return PortefeuilleResource.QuestionText;
        }

        public Type GetSubordinateViewModelType()
        {
            return typeof(Portefeuille01ViewModel);
        }

        /// <summary>
        /// The comparisons are ordinal and case-sensitive. A null path gives false, and any path in
        /// "GestionPortefeuille" gives false. "SEEnLigne" gives true only when SignatureTerminee is
        /// true. Any other module, or "SEEnLigne" with SignatureTerminee false, gives false.
        /// </summary>
        public bool NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            if (viewModelPathToGo == null)
            {
                return false;
            }

            if (string.Equals("GestionPortefeuille", viewModelPathToGo.ModuleName))
            {
                return false;
            }

            if (string.Equals("SEEnLigne", viewModelPathToGo.ModuleName) && PortefeuilleContext.SignatureTerminee)
            {
                return true;
            }

            return false;
        }
    }
}
