/*
 * Drives the AssuranceAntiDecote screen by owning a SimulateurAssuranceAntiDecote. It pushes the
 * edited MontantPrixAchat into the simulator, runs LancerSimulation when the amount allows it and
 * copies the simulator's step, legends, title flag and point series back into its
 * AssuranceAntiDecoteModel. MappingModelAvecSimulateur is the single path from simulator to model,
 * and IsFirstLoad stops the model-change handler from feeding those copied values back during
 * loads and resets. Step changes go through SetEtapeDestination, and the simulator is exposed as
 * the context through IContextAwareViewModel.GetContext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.AssuranceAntiDecote;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
	public class AssuranceAntiDecoteViewModel : OutilsAideVenteViewModelDemonstrationBase<AssuranceAntiDecoteModel>, IContextAwareViewModel
	{
		private readonly IReferentielRepository ReferentielRepository;
		private readonly IShellViewModel ShellViewModel;
		private readonly SimulateurAssuranceAntiDecote SimulateurAssuranceAntiDecote;
			private bool _etapesActive;
			private bool _isUpdating;
			/// <summary>
			/// Step labels keyed by the simulator's step enum, taken from ListLibellesEtape.
			/// </summary>
			private Dictionary<SimulateurAssuranceAntiDecote.SimulateurAssuranceAntiDecoteEtape,string> _libellesEtape;
		/// <summary>
		/// Set only around OnLoad and Gommer so OnModelPropertyChanged ignores the model changes
		/// that MappingModelAvecSimulateur makes there.
		/// </summary>
		private bool IsFirstLoad;



		#region Constructeur

		/// <summary>
		/// Throws ArgumentNullException for a null referentielRepository, shellViewModel or
		/// simulateurAssuranceAntiDecote; the other arguments go to the base constructor unchecked
		/// here. The simulator is set up with InitialisationAvecDemandeEnCours and NavigationLibre
		/// false before LibellesEtape reads its labels.
		/// </summary>
		public AssuranceAntiDecoteViewModel(IServiceLocator serviceLocator, ITelefiGeneralRescueProvider generalRescueProvider, IMontageDossierContext montageDossierContext, 
			IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, 
			IShellViewModel shellViewModel,
            IReferentielRepository referentielRepository,
			SimulateurAssuranceAntiDecote simulateurAssuranceAntiDecote) : 
			base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown, false)
		{
			#region Controles des arguments

			if (referentielRepository == null) throw new ArgumentNullException("referentielRepository");
			if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");
			if (simulateurAssuranceAntiDecote == null) throw new ArgumentNullException("simulateurAssuranceAntiDecote");

			#endregion

			ShellViewModel = shellViewModel;
			ReferentielRepository = referentielRepository;
			SimulateurAssuranceAntiDecote = simulateurAssuranceAntiDecote;
			SimulateurAssuranceAntiDecote.InitialisationAvecDemandeEnCours();
			SimulateurAssuranceAntiDecote.NavigationLibre = false;
			LibellesEtape = SimulateurAssuranceAntiDecote.ListLibellesEtape;
			BoutonContextuelCalculerEstVisible = true;
			BoutonContextuelGommerEstVisible = true;
			BoutonContextuelComparatifComptantEstVisible = true;
		}

		#endregion

		#region Methodes publiques

		/// <summary>
		/// Does nothing without a model; otherwise it runs Calculer and one extra mapping with the
		/// change handler muted, so the copied values are not pushed back into the simulator.
		/// </summary>
		public void OnLoad()
		{
			if (Model != null)
			{
				IsFirstLoad = true;
				Calculer();
				MappingModelAvecSimulateur();
				IsFirstLoad = false;
			}
		}

		/// <summary>
		/// Ignores every change while IsFirstLoad is set. Only a MontantPrixAchat change is copied
		/// into the simulator, while any other property just makes the view re-read PeutCalculer.
		/// </summary>
		protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (IsFirstLoad)
				return;

			if (e.PropertyName.Equals("MontantPrixAchat"))
				SimulateurAssuranceAntiDecote.MontantPrixAchat = Model.MontantPrixAchat;

			NotifyOfPropertyChange(() => PeutCalculer);
		}

		#endregion

		#region Proprietes publiques

		public bool EtapesActive
		{
			get { return _etapesActive; }
			set
			{
				_etapesActive = value;
				NotifyOfPropertyChange(() => EtapesActive);
			}
		}

		public Dictionary<SimulateurAssuranceAntiDecote.SimulateurAssuranceAntiDecoteEtape, string> LibellesEtape
		{
			get { return _libellesEtape; }
			set
			{
				_libellesEtape = value;
				NotifyOfPropertyChange(() => LibellesEtape);
			}
		}

		/// <summary>
		/// True only when a model exists and its MontantPrixAchat is strictly positive; 0 or a
		/// negative amount gives false, so Calculer maps without simulating and EtapesActive turns
		/// false.
		/// </summary>
		public bool PeutCalculer
		{
			get { return Model != null && Model.MontantPrixAchat > 0; }
		}

		#endregion

		#region Actions

		/// <summary>
		/// The first mapping copies the simulator's MontantPrixAchat into the model, so
		/// PeutCalculer tests the simulator's current amount. Only if that holds does
		/// LancerSimulation run, followed by a second mapping that shows the new results.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
		public void Calculer()
		{
			MappingModelAvecSimulateur();

			if (PeutCalculer)
			{
				SimulateurAssuranceAntiDecote.LancerSimulation();
				MappingModelAvecSimulateur();
			}
		}

		/// <summary>
		/// Choosing the step already shown is a no-op, because the code is compared with the enum's
		/// integer value. Otherwise the destination is recorded and Calculer remaps the model,
		/// simulating only when PeutCalculer holds.
		/// </summary>
		public void ChoixEtape(int etapeCode)
		{
			if (etapeCode == (int)SimulateurAssuranceAntiDecote.Etape)
				return;

			SimulateurAssuranceAntiDecote.SetEtapeDestination(etapeCode);

			Calculer();
		}

		/// <summary>
		/// Keyboard path to Calculer, guarded so that a key press with no positive amount does
		/// nothing at all, not even a remap.
		/// </summary>
		public override void GestureKeyCalculer()
		{
			if (PeutCalculer)
				Calculer();
		}

		/// <summary>
		/// Resets with Initialisation rather than the InitialisationAvecDemandeEnCours used in the
		/// constructor, and maps the reset values into the model with the change handler muted.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
		public void Gommer()
		{
			IsFirstLoad = true;
			SimulateurAssuranceAntiDecote.Initialisation();
			MappingModelAvecSimulateur();
			IsFirstLoad = false;
		}

		#endregion

		#region Methodes protegees

		protected override AssuranceAntiDecoteModel GetInitialModel()
		{
			return new AssuranceAntiDecoteModel();
		}

		#endregion

		#region Methodes privees

		/// <summary>
		/// EtapeIndex is doubled, so a simulator index of 2 becomes 4 in the model. EtapesActive is
		/// set after the copy, so PeutCalculer reads the freshly copied amount. Outside
		/// IsFirstLoad, a change event for MontantPrixAchat would write the same value back to the
		/// simulator.
		/// </summary>
		private void MappingModelAvecSimulateur()
		{
			if (Model == null)
				return;

				Model.MontantPrixAchat = SimulateurAssuranceAntiDecote.MontantPrixAchat;
				Model.Etape = SimulateurAssuranceAntiDecote.Etape;
				Model.AfficherLegendAvecAssurance = SimulateurAssuranceAntiDecote.AfficherLegendAvecAssurance;
				Model.AfficherLegendSansAssurance = SimulateurAssuranceAntiDecote.AfficherLegendSansAssurance;
				Model.AfficherTitreAvecAssurance = SimulateurAssuranceAntiDecote.AfficherTitreAvecAssurance;
				Model.SimulationSansAssurancePoints = SimulateurAssuranceAntiDecote.SimulationSansAssurancePoints;
				Model.SimulationAvecAssurancePoints = SimulateurAssuranceAntiDecote.SimulationAvecAssurancePoints;
				Model.EtapeIndex = SimulateurAssuranceAntiDecote.EtapeIndex * 2;
				EtapesActive = PeutCalculer;
					}

		/// <summary>
		/// Going back is allowed after Etape1 and going forward before Etape6, by enum order, so
		/// stepping stays within Etape1 to Etape6.
		/// </summary>
		protected override bool PeutAllerAEcranPrecedent()
		{
			return SimulateurAssuranceAntiDecote.Etape > SimulateurAssuranceAntiDecote
						.SimulateurAssuranceAntiDecoteEtape.Etape1;
		}

		protected override bool PeutAllerAEcranSuivant()
		{
			return SimulateurAssuranceAntiDecote.Etape < SimulateurAssuranceAntiDecote
						.SimulateurAssuranceAntiDecoteEtape.Etape6;
		}

		/// <summary>
		/// Same reset as Gommer, but the model is not remapped here.
		/// </summary>
		protected override void ReinitialisationSimulateur()
		{
			SimulateurAssuranceAntiDecote.Initialisation();
		}

		#endregion

		#region implementation de IContextAwareViewModel

		/// <summary>
		/// Hands out the simulator itself as context. SetContext discards whatever it receives, so
		/// the simulator built in the constructor stays in use.
		/// </summary>
		object IContextAwareViewModel.GetContext()
		{
			return SimulateurAssuranceAntiDecote;
		}

		void IContextAwareViewModel.SetContext(object context)
		{
		}

		#endregion
	}

	/// <summary>
	/// Passes AssuranceAntiDecote to the base provider, creates a new view model on each show and
	/// gates opening with AssuranceAntiDecoteChecker only.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Wizard, typeof(IViewModelProvider))]
	public class AssuranceAntiDecoteViewModelProviderWizard : ViewModelProviderWizardBase
	{
		#region Constructeur

		public AssuranceAntiDecoteViewModelProviderWizard(IServiceLocator serviceLocator)
			: base(serviceLocator, "AssuranceAntiDecote",
				ViewModelWizardBehavior.CreateNewViewModelInstanceAtEachShowViewModel)
		{
		}

		#endregion

		#region Methodes protegees

		protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
		{
			yield return WithCustomChecker<AssuranceAntiDecoteChecker>();
		}

		#endregion
	}
}
