/*
 * Decides whether the GarantieValeurAchat screen may open as the next or previous wizard screen,
 * using the SimulateurGarantieValeurAchat given as context. Each check also sets the simulator's
 * Etape, so it both tests and performs the move. In stepwise mode (NavigationLibre false),
 * EstEnErreur blocks both directions and the step moves by one within Etape1 to Etape8. In free
 * mode the step jumps to EtapeDestination and the move is always allowed.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.GarantieValeurAchat;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.GarantieValeurAchat
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
	public class GarantieValeurAchatChecker : ViewModelOpenableCheckerBase<GarantieValeurAchatViewModel>
	{
		public GarantieValeurAchatChecker(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		 /// <summary>
		 /// A null context refuses the move, and a non-null context of another type throws
		 /// InvalidCastException at the cast. Leaving Etape1 needs MontantPrixVente, Duree and
		 /// SinistreApresXMois all above zero. For example, Etape3 becomes Etape4 and returns true,
		 /// while Etape8 returns false unchanged.
		 /// </summary>
		 protected bool CanOpenViewModelAsNextScreen(ref object context)
		 {
		 	if (context == null)
		 		return false;
		 
		 	var simulateur = (SimulateurGarantieValeurAchat)context;
			if (!simulateur.NavigationLibre)
			{
		 	if (simulateur.EstEnErreur)
		 		return false;
		 
            if (simulateur.Etape == SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape.Etape1)
            {
                if (simulateur.MontantPrixVente <= 0 || simulateur.Duree <= 0)
                    return false;
            }

		 	if (simulateur.Etape == SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape.Etape1 && simulateur.SinistreApresXMois <= 0)
		 		return false;
		 
		 	if (simulateur.Etape < SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape.Etape8)
		 	{
		 
		 		simulateur.Etape = (SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape)((int)simulateur.Etape + 1);
		 		return true;
		 	}
		 
		 	return false;
			}
			else
			{
				// In free navigation the error and field checks are skipped and any
				// EtapeDestination is accepted.
				simulateur.Etape = simulateur.EtapeDestination;
				return true;
			}
		 }

		 /// <summary>
		 /// Stepwise mode refuses on error or at Etape1 and otherwise steps back by one, so Etape2
		 /// becomes Etape1; free mode goes to EtapeDestination.
		 /// </summary>
		 protected bool CanOpenViewModelAsPreviousScreen(ref object context)
		 {
		 	if (context == null)
		 		return false;
		 
		 	var simulateur = (SimulateurGarantieValeurAchat)context;
			if (!simulateur.NavigationLibre)
			{
				if (simulateur.EstEnErreur)
			 		return false;
			 
				if (simulateur.Etape > SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape.Etape1)
				{
					simulateur.Etape = (SimulateurGarantieValeurAchat.SimulateurGarantieValeurAchatEtape)((int)simulateur.Etape - 1);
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
		 /// Both overrides only delegate. The ref parameter rebinds nothing the caller holds, so
		 /// only the Etape change is visible afterwards.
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
