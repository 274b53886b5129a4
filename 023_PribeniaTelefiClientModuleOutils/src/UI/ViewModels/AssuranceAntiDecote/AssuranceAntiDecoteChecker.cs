namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;

    /// <summary>
    /// Objet permettant de vérifier la coherence de l'ouverture du ViewModel
    /// </summary>
    [InversionOfControlComponent]
    public class AssuranceAntiDecoteChecker : ViewModelOpenableCheckerBase<AssuranceAntiDecoteViewModel>
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="AssuranceAntiDecoteChecker"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator</param>
        public AssuranceAntiDecoteChecker(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Méthode permettant de savoir si le simulateur peut passe en mode suivant
        /// </summary>
        /// <param name="context">Contexte d'ouverture</param>
        /// <returns>Indicateur de réussite</returns>
        protected bool CanOpenViewModelAsNextScreen(ref object context)
        {
            // Without a simulator as context, navigation is refused.
            if (context == null)
            {
                return false;
            }

            // The context must be a simulator; any other type throws an invalid cast here.
            var simulateur = (SimulateurAssuranceAntiDecote)context;

            // In guided mode the step moves by one; in free mode it jumps straight to the
            // destination step.
            if (!simulateur.NavigationLibre)
            {
                // Check avant de passer à l'étape suivante donc on informe le service tout de suite.
                if (simulateur.Etape == SimulateurAssuranceAntiDecote.SimulateurAssuranceAntiDecoteEtape.Etape1
                    && simulateur.MontantPrixAchat <= 0)
                {
                    // The first step cannot be left while the purchase price is zero or below.
                    return false;
                }
                else
                {
                    if (simulateur.Etape < SimulateurAssuranceAntiDecote.SimulateurAssuranceAntiDecoteEtape.EtapeFinal)
                    {
                        // The step is advanced on the shared simulator before the screen opens, so
                        // the next screen reads the new step.
                        simulateur.Etape = simulateur.Etape + 1;
                        return true;
                    }
                    else
                    {
                        // At the final step there is no next screen.
                        return false;
                    }
                }
            }
            else
            {
                // Free navigation applies the destination step without any price or bounds check.
                simulateur.Etape = simulateur.EtapeDestination;
                return true;
            }            
        }

        /// <summary>
        /// Méthode permettant de savoir si le simulateur peut passe en mode precedent
        /// </summary>
        /// <param name="context">Contexte d'ouverture</param>
        /// <returns>Indicateur de réussite</returns>
        protected bool CanOpenViewModelAsPreviousScreen(ref object context)
        {
            if (context == null)
            {
                return false;
            }

            var simulateur = (SimulateurAssuranceAntiDecote)context;

            if (!simulateur.NavigationLibre)
            {
                // From the first step there is no previous screen.
                if (simulateur.Etape > SimulateurAssuranceAntiDecote.SimulateurAssuranceAntiDecoteEtape.Etape1)
                {
                    simulateur.Etape = simulateur.Etape - 1;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // As for forward navigation, the destination step is applied without bounds
                // checks.
                simulateur.Etape = simulateur.EtapeDestination;
                return true;
            }
        }

        /// <summary>
        /// Méthode permettant de savoir si le simulateur peut passe en mode suivant
        /// </summary>
        /// <param name="context">Contexte d'ouverture</param>
        /// <returns>Indicateur de réussite</returns>
        protected override bool MustOpenViewModelAsNextScreen(object context)
        {
            // Passing by reference lets the helper work on this local copy; the simulator itself
            // is shared, so its step change is seen by the caller.
            return this.CanOpenViewModelAsNextScreen(ref context);
        }

        /// <summary>
        /// Méthode permettant de savoir si le simulateur peut passe en mode precedent
        /// </summary>
        /// <param name="context">Contexte d'ouverture</param>
        /// <returns>Indicateur de réussite</returns>
        protected override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            return this.CanOpenViewModelAsPreviousScreen(ref context);
        }
    }
}
