/*
 * Decides whether the PertePecuniere screen may open as the next or previous wizard screen, using
 * the SimulateurPertePecuniere given as context, and each check also sets the simulator's Etape.
 * EstEnErreur is tested before the navigation mode, so an error blocks moves in both stepwise and
 * free navigation. Stepwise moves go one step within Etape1 to Etape5, and free moves jump to
 * EtapeDestination.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.PertePecuniere;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.PertePecuniere
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
	public class PertePecuniereChecker : ViewModelOpenableCheckerBase<PertePecuniereViewModel>
	{
		public PertePecuniereChecker(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		 /// <summary>
		 /// A null context refuses the move, and a context of another type throws
		 /// InvalidCastException. At Etape1 the move needs MontantPrixAchat, Duree and
		 /// EvenementApresXMois above zero. From Etape1 to Etape4 the step advances by one, for
		 /// example Etape4 to Etape5, and at Etape5 the method returns false.
		 /// </summary>
		 protected bool CanOpenViewModelAsNextScreen(ref object context)
		 {
		 	if (context == null)
		 		return false;
		 
		 	var simulateur = (SimulateurPertePecuniere)context;
			if (simulateur.EstEnErreur)
			 		return false;
			if (!simulateur.NavigationLibre)
				{
				if (simulateur.Etape == SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape1)
		        {
		            if (simulateur.MontantPrixAchat <= 0 || simulateur.Duree <= 0)
		                return false;
		        }
		
			 	if (simulateur.Etape == SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape1 && simulateur.EvenementApresXMois <= 0)
			 		return false;
			 
			 	if (simulateur.Etape < SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape5)
			 	{
			 
			 		simulateur.Etape = (SimulateurPertePecuniere.SimulateurPertePecuniereEtape)((int)simulateur.Etape + 1);
			 		return true;
			 	}
			 
			 	return false;
			}
			else
			{
				// Free navigation accepts EtapeDestination without the Etape1 field checks.
				simulateur.Etape = simulateur.EtapeDestination;
				
				return true;
			}
			
		 }

		 /// <summary>
		 /// Stepwise mode goes back one step unless already at Etape1, so Etape3 becomes Etape2;
		 /// free mode goes to EtapeDestination instead.
		 /// </summary>
		 protected bool CanOpenViewModelAsPreviousScreen(ref object context)
		 {
		 	if (context == null)
		 		return false;
		 
		 	var simulateur = (SimulateurPertePecuniere)context;
			if (simulateur.EstEnErreur)
				return false;
             if (!simulateur.NavigationLibre)
             {
                if (simulateur.Etape > SimulateurPertePecuniere.SimulateurPertePecuniereEtape.Etape1)
                 {
                     simulateur.Etape =
                         (SimulateurPertePecuniere.SimulateurPertePecuniereEtape) ((int) simulateur.Etape - 1);
                     return true;
                 }

                 return false;
             }
			else
			{ 
				simulateur.Etape = simulateur.EtapeDestination;
				return true;
			}
		 }

		 /// <summary>
		 /// The overrides simply delegate, so each allowed next or previous opening carries the
		 /// step change made by the check.
		 /// </summary>
		 protected override bool MustOpenViewModelAsNextScreen(object context)
		 {
		 	return CanOpenViewModelAsNextScreen(ref context);
		 }

		 protected override bool MustOpenViewModelAsPreviousScreen(object context)
		 {
		 	return CanOpenViewModelAsPreviousScreen(ref context);
		 }
	}
}
