/*
 * Abstract base for the document-management view models that fixes how the shell presents them and
 * holds the services they share. The constructor requires the document context, global context,
 * referential repository, shell view model and rescue provider, and stores them for subclasses.
 * Explicit interface members pin the layout: a navigation canvas with the main and navigation
 * menus shown, no rosace, and the navigator buttons hidden. Subclasses call
 * RafraichirZonesInformations to push information-zone messages, built by the document context, to
 * the shell. Every exception routed through GeneralRescue goes to the rescue provider.
 */
using System;

using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
public abstract class GestionDocViewModelBase<TModel> : TelefiViewModelBase<TModel>
		, ITelefiCanvasShellView
		, ITelefiZoneNavigationAction
		, ITelefiNavigatorViewModel
			where TModel : ModelAbstractBase
	{
		#region Variables privées de lecture seule

		/// <summary>
		/// Shared with subclasses; it also builds the information-zone messages from a tariff
		/// wrapper.
		/// </summary>
		protected readonly GestionDocContext GestionDocContext;
		protected readonly IReferentielRepository ReferentielRepository;

		protected readonly IShellViewModel ShellViewModel;

		protected readonly ITelefiGlobalContext TelefiGlobalContext;
		private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;

		#endregion
		
		#region Constructeurs

		/// <summary>
		/// Each dependency is checked in turn, and a null one throws an exception naming that
		/// parameter before any field is assigned.
		/// </summary>
		protected GestionDocViewModelBase(GestionDocContext gestionDocContext, ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellViewModel, ITelefiGeneralRescueProvider generalRescueProvider)
		{
			if (gestionDocContext == null)
			{
				throw new ArgumentNullException("gestionDocContext");
			}

			if (telefiGlobalContext == null)
			{
				throw new ArgumentNullException("telefiGlobalContext");
			}

			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}
			if (shellViewModel == null)
			{
				throw new ArgumentException("shellViewModel");
			}
			if (generalRescueProvider == null)
			{
				throw new ArgumentNullException("generalRescueProvider");
			}
			GestionDocContext = gestionDocContext;
			TelefiGlobalContext = telefiGlobalContext;
			ReferentielRepository = referentielRepository;
			MenuNavigationEstVisible = true;
			ShellViewModel = shellViewModel;
			GeneralRescueProvider = generalRescueProvider;
		}
		#endregion

		#region Propriétés

		/// <summary>
		/// Set to true by the constructor; subclasses may change it, but the explicit
		/// ITelefiCanvasShellView member of the same name always reports true whatever this holds.
		/// </summary>
		public bool MenuNavigationEstVisible { get; protected set; }

		/// <summary>
		/// The four navigator buttons, abandon, save, previous and next, are all reported hidden
		/// for these screens.
		/// </summary>
		bool ITelefiNavigatorViewModel.BoutonZoneNavigationAbandonnerEstVisible
		{
			get { return false; }
		}

		bool ITelefiNavigatorViewModel.BoutonZoneNavigationEnregistrerEstVisible
		{
			get { return false; }
		}

		bool ITelefiNavigatorViewModel.BoutonZoneNavigationPrecedentEstVisible
		{
			get { return false; }
		}

		bool ITelefiNavigatorViewModel.BoutonZoneNavigationSuivantEstVisible
		{
			get { return false; }
		}

		/// <summary>
		/// Screens derived from this class are shown in the navigation canvas.
		/// </summary>
		TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
		{
			get { return TelefiCanvasViewModelType.Navigation; }
		}

		bool ITelefiCanvasShellView.IconContextuelEstVisible
		{
			get { return true; }
		}

		bool ITelefiCanvasShellView.MenuNavigationEstVisible
		{
			get { return true; }
		}

		bool ITelefiCanvasShellView.MenuPrincipalEstActif
		{
			get { return true; }
		}

		bool ITelefiCanvasShellView.MenuPrincipalEstVisible
		{
			get { return true; }
		}

		bool ITelefiCanvasShellView.MenuRosaceEstVisible
		{
			get { return false; }
		}

		IMarche ITelefiCanvasShellView.RosaceIconeMarche
		{
			get { return null; }
		}

		#endregion

		#region Méthodes et Fonction

		/// <summary>
		/// Sealed so no subclass can reroute error handling; every exception passed here is handed
		/// to the injected rescue provider.
		/// </summary>
		public sealed override void GeneralRescue(Exception e)
		{
			this.GeneralRescueProvider.GeneralRescue(e);
		}

		/// <summary>
		/// Abandon and save from the navigation zone do nothing here.
		/// </summary>
		void ITelefiZoneNavigationAction.Abandonner()
		{
		}

		/// <summary>
		/// Navigation checks impose no restriction: next, previous and any target path are always
		/// allowed.
		/// </summary>
		bool ITelefiNavigatorViewModel.CanOpenNextScreen()
		{
			return true;
		}

		bool ITelefiNavigatorViewModel.CanOpenPreviousScreen()
		{
			return true;
		}

		bool ITelefiNavigatorViewModel.CanOpenScreen(ViewModelPath path)
		{
			return true;
		}

		private void RafraichirZoneInformations1(TarifBOWrapper tarifBOWrapper)
		{
			Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects.ZoneInformationContenu zoneInformationContenu = GestionDocContext.GetMessageZoneInformation1(tarifBOWrapper);
			ShellViewModel.GestionZoneInformations1(zoneInformationContenu);
		}

		private void RafraichirZoneInformations2(TarifBOWrapper tarifBOWrapper)
		{
			Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects.ZoneInformationContenu zoneInformationContenu = GestionDocContext.GetMessageZoneInformation2(tarifBOWrapper);
			ShellViewModel.GestionZoneInformations2(zoneInformationContenu);
		}

		/// <summary>
		/// Asks the document context for the zone 1 and zone 2 messages built from the same tariff
		/// wrapper and pushes each one to the shell, zone 1 first.
		/// </summary>
		protected void RafraichirZonesInformations(TarifBOWrapper tarifBOWrapper)
		{
			RafraichirZoneInformations1(tarifBOWrapper);
			RafraichirZoneInformations2(tarifBOWrapper);
		}

		void ITelefiZoneNavigationAction.Sauvegarder()
		{
		}

		#endregion
	}
}
