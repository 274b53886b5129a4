/*
 * Screen for changing the management service, the gestionnaire or the user of the tarifications
 * now under modification. GetInitialModel builds an empty model, derives the three PeutModifier
 * flags from the PortefeuilleContext tarifications and the global context, and fills the two lists
 * the view binds to. Any model change re-raises the three computed PeutValider flags, which gate
 * the matching Valider actions. Each Valider action shows a waiting screen, asks the context to
 * apply the change, then returns to Portefeuille01ViewModel. Each Annuler action returns there
 * without calling the context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent(ComponentLifeCycle.OneInstancePerUsage, ComponentServiceType.None)]
    public class PorteFeuilleModifierGestionViewModel : PorteFeuilleViewModelBase<PorteFeuilleModifierGestionModel>
    {
        /// <summary>
        /// The flags are nullable. Their getters map null to false, so until GetInitialModel sets
        /// them, every PeutModifier property reads false.
        /// </summary>
        private bool? _peutModifierGestionnaire;

        private bool? _peutModifierUtilisateur;

        private bool? _peutModifierServiceGestion;

        /// <summary>
        /// The first item of each pair is the code or login that is sent to the context. The second
        /// is the label shown to the user.
        /// </summary>
        private List<Pair<string, string>> _ListGestionnaires;

        private List<Pair<string, string>> _ListService;

        public PorteFeuilleModifierGestionViewModel(PortefeuilleContext portefeuilleContext, IReferentielRepository referentielRepository, ITelefiGeneralRescueProvider generalRescueProvider, IShellViewModel shellViewModel, IServiceLoggerMetier serviceLoggerMetier, ITelefiGlobalContext telefiGlobalContext, PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
            : base(portefeuilleContext, referentielRepository, generalRescueProvider, shellViewModel, serviceLoggerMetier, telefiGlobalContext, portefeuilleCustomShutDownViewModel)
        {

        }

        /// <summary>
        /// The sender and property name are ignored: any change re-raises all three PeutValider
        /// properties. Those properties have no setter and would otherwise never notify.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyOfPropertyChange(() => PeutValiderService);
            NotifyOfPropertyChange(() => PeutValiderGestionnaire);
            NotifyOfPropertyChange(() => PeutValiderUtilisateur);
        }

        protected override PorteFeuilleModifierGestionModel GetInitialModel()
        {
            PorteFeuilleModifierGestionModel porteFeuilleModifierGestionModel = new PorteFeuilleModifierGestionModel();
            var tarification = PortefeuilleContext.ObtenirTarificationEnModificationDeGestion();
            // Service changes are allowed only if every tarification allows them. For example,
            // three tarifications with one refusing give false. Because All returns true on an
            // empty sequence, no tarifications at all gives true.
            this.PeutModifierServiceGestion = tarification.All(a => a.ActionsPossibles.ModifierServiceGestion);
            if (PeutModifierServiceGestion)
            {
                // The comparer passed to GetAll orders services by Libelle. Each service then
                // becomes a pair of (Code, Libelle).
                ListService = new List<Pair<string, string>>
                    (ReferentielRepository.Services.GetAll(null, (l, r) => l.Libelle.CompareTo(r.Libelle)).Select<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille.IService, Pair<string, string>>
                    (x => new Pair<string, string>(x.Code, x.Libelle)));
            }
            else
            {
                // When not allowed, the list is set to an empty list rather than null, so bindings
                // always get a collection.
                ListService = new List<Pair<string, string>>();
            }

            this.PeutModifierGestionnaire = tarification.All(a => a.ActionsPossibles.ModifierGestionnaire);
            // This flag comes from the global context, not from the tarifications. No user list is
            // built here.
            this.PeutModifierUtilisateur = TelefiGlobalContext.PeutChosirCompte;
            if (PeutModifierGestionnaire)
            {
                var gestionnaires = PortefeuilleContext.ObtenirGestionnairePossibles();
                // The label joins Nom and Prenom with one space. For example, Nom "A" and Prenom
                // "B" give "A B".
                ListGestionnaires = gestionnaires.Select(u => new Pair<string, string>(u.Login, u.Nom + " " + u.Prenom)).ToList();

                // Both exits return the same fresh, empty model. Only the gestionnaire list
                // differs: it is filled here and left empty below.
                return porteFeuilleModifierGestionModel;
            }

            ListGestionnaires = new List<Pair<string, string>>();
            return porteFeuilleModifierGestionModel;
        }

        public List<Pair<string, string>> ListGestionnaires
        {
            get { return _ListGestionnaires; }
            set
            {
                _ListGestionnaires = value;
                NotifyOfPropertyChange(() => ListGestionnaires);
            }
        }

        public List<Pair<string, string>> ListService
        {
            get { return _ListService; }
            set
            {
                _ListService = value;
                NotifyOfPropertyChange(() => ListService);
            }
        }

        public bool PeutModifierGestionnaire
        {
            get
            {
                // A null flag, meaning it was never set, reads as false.
                return _peutModifierGestionnaire == null ? false : _peutModifierGestionnaire.Value;
            }
            set
            {
                _peutModifierGestionnaire = value;
                NotifyOfPropertyChange(() => PeutModifierGestionnaire);
            }
        }

        public bool PeutModifierUtilisateur
        {
            get
            {
                return _peutModifierUtilisateur == null ? false : _peutModifierUtilisateur.Value;
            }
            set
            {
                _peutModifierUtilisateur = value;
                NotifyOfPropertyChange(() => PeutModifierUtilisateur);
            }
        }

        public bool PeutModifierServiceGestion
        {
            get
            {
                return _peutModifierServiceGestion == null ? false : _peutModifierServiceGestion.Value;
            }
            set
            {
                _peutModifierServiceGestion = value;
                NotifyOfPropertyChange(() => PeutModifierServiceGestion);
            }
        }

        public bool PeutValiderGestionnaire
        {
            // This is false while there is no model or the selected code is null or empty. It is
            // recomputed on each read and announced from OnModelPropertyChanged.
            get { return this.Model != null && !string.IsNullOrEmpty(this.Model.GestionnaireCode); }
        }

        public bool PeutValiderUtilisateur
        {
            get { return this.Model != null && !string.IsNullOrEmpty(this.Model.UtilisateurLogin); }
        }

        public bool PeutValiderService
        {
            get { return this.Model != null && !string.IsNullOrEmpty(this.Model.ServiceCode); }
        }

        /// <summary>
        /// The three Annuler actions navigate back without passing anything to the context.
        /// </summary>
        public void AnnulerGestionnaire()
        {
            ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
        }

        public void AnnulerUtilisateur()
        {
            ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
        }

        public void AnnulerService()
        {
            ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
        }

        /// <summary>
        /// Preview and Dependencies tie the action to PeutValiderGestionnaire. The action is
        /// blocked while that is false and re-evaluated when it changes. BlockInteraction keeps the
        /// UI locked while the action runs asynchronously.
        /// </summary>
        [Preview("PeutValiderGestionnaire")]
        [Dependencies("PeutValiderGestionnaire")]
        [AsyncAction(BlockInteraction = true)]
        public void ValiderGestionnaire()
        {
            try
            {
                // The waiting screen starts inside the try. The finally then stops it even when
                // ModifierGestionnaire or OpenScreen throws, and the exception still propagates.
                ShellViewModel.EcranAttenteDemarrer();
                PortefeuilleContext.ModifierGestionnaire(Model.GestionnaireCode);
                // Navigation happens only after ModifierGestionnaire returns without throwing.
                ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [Preview("PeutValiderUtilisateur")]
        [Dependencies("PeutValiderUtilisateur")]
        [AsyncAction(BlockInteraction = true)]
        public void ValiderUtilisateur()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // Same sequence as for the gestionnaire, sending the selected user login.
                PortefeuilleContext.ModifierUtilisateur(Model.UtilisateurLogin);
                ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [Preview("PeutValiderService")]
        [Dependencies("PeutValiderService")]
        [AsyncAction(BlockInteraction = true)]
        public void ValiderService()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // Same sequence, sending the selected service code.
                PortefeuilleContext.ModifierServiceGestion(Model.ServiceCode);
                ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }
    }
}
