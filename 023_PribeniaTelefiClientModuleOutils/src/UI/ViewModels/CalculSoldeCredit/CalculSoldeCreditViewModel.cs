namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculSoldeCredit
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.CalculSoldeCredit;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources.LocalResources.CalculSoldeCredit;

    using Caliburn.PresentationFramework.Actions;

    /// <summary>
    /// Le view model du simulateur de calcul du solde du crédit.
    /// </summary>
    [InversionOfControlComponent]
    public class CalculSoldeCreditViewModel : OutilsAideVenteViewModelBase<CalculSoldeCreditModel>
    {
        /// <summary>
        /// Le convertisseur.
        /// </summary>
        protected readonly ConverterServices ConverterServices;
 
        /// <summary>
        /// Le référenciel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Le ShellViewModel.
        /// </summary>
        private readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Le simulateur du calcul du solde du crédit.
        /// </summary>
        private readonly SimulateurCalculSoldeCredit SimulateurCalculSoldeCredit;

        /// <summary>
        /// Détermine si la simulation a été faite ou pas.
        /// </summary>
        private bool _possedeUnResultat;

        /// <summary>
        /// Gère la date du jour.
        /// </summary>
        private IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="CalculSoldeCreditViewModel"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator.</param>
        /// <param name="generalRescueProvider">Le gestionnaire général des erreurs.</param>
        /// <param name="montageDossierContext">Le contexte de création d'un dossier.</param>
        /// <param name="montageDossierViewModelCustomShutdown">Permet de gérer si la fermeture de l'écran doit provoquer la redemandée (suite à un filtre ou à un choix) de l'url du service.</param>
        /// <param name="applicationDateTime">Gère la date du jour.</param>
        /// <param name="referentielRepository">le référenciel.</param>
        /// <param name="simulateurCalculSoldeCredit">le simulateur du calcul du solde du crédit.</param>
        /// <param name="shellViewModel">Le ShellViewModel.</param>
        /// <param name="converterServices">Le convertisseur du financier.</param>
        public CalculSoldeCreditViewModel(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IApplicationDateTime applicationDateTime,
            IShellViewModel shellViewModel,
            IReferentielRepository referentielRepository,
            SimulateurCalculSoldeCredit simulateurCalculSoldeCredit,
            ConverterServices converterServices)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
        {
            // Every dependency is checked here so a missing registration fails at construction
            // rather than on the first calculation.
            this.ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException(nameof(applicationDateTime));
            this.ShellViewModel = shellViewModel ?? throw new ArgumentNullException(nameof(shellViewModel));
            this.ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
            this.SimulateurCalculSoldeCredit = simulateurCalculSoldeCredit ?? throw new ArgumentNullException(nameof(simulateurCalculSoldeCredit));
            this.ConverterServices = converterServices ?? throw new ArgumentNullException(nameof(converterServices));

            // Both contextual buttons are shown as soon as the screen exists; whether Calculer
            // acts is decided later by PeutCalculer.
            this.BoutonContextuelCalculerEstVisible = true;
            this.BoutonContextuelGommerEstVisible = true;
        }

        /// <summary>
        /// Méthode qui est chargée lors du déclenchement de l'événement de l'évolution d'une propriété du modèle.
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="e">Propriété modifiée</param>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any model change can flip the calculate condition, so the binding on PeutCalculer is
            // refreshed for every property, not only the ones it reads.
            this.NotifyOfPropertyChange(() => this.PeutCalculer);
        }

        /// <summary>
        /// Obtient la date de début du contrat saisie.
        /// </summary>
        public DateTime? DateDebutContrat
        {
            get
            {
                if (this.Model == null)
                {
                    return null;
                }

                // A date that does not convert leaves the value null, which makes PeutCalculer
                // false instead of throwing.
                this.TryConvertValue(this.Model.DateDebutContrat, out DateTime? dateDebutContrat);
                return dateDebutContrat;
            }
        }

        /// <summary>
        /// Obtient une valeur indiquant si l'on peut calculer ou non.
        /// </summary>
        public bool PeutCalculer
        {
            get
            {
                if (this.Model == null)
                {
                    return false;
                }

                // The borrowed amount must be strictly above 1000; exactly 1000 is refused.
                if (this.Model.MontantEmprunte > 1000 && this.DateDebutContrat != null)
                {
                    // The start date is compared by day only, so a contract starting today is
                    // accepted and one starting tomorrow is not.
                    return this.DateDebutContrat.Value.Date <= this.ApplicationDateTime.Today && this.Model.Duree > 0 && this.Model.MontantEcheance > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété détermine si la simulation a été fait ou pas.
        /// </summary>
        public bool PossedeUnResultat
        {
            get
            {
                return this._possedeUnResultat;
            }

            set
            {
                this._possedeUnResultat = value;
                this.NotifyOfPropertyChange(() => this.PossedeUnResultat);
            }
        }

        /// <summary>
        /// Méthode déclenchée afin de connaître le calcul du solde du crédit.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Calculer()
        {
            // The check is repeated here because the action can also be reached from the keyboard
            // gesture or directly from a binding.
            if (this.PeutCalculer)
            {
                try
                {
                    // The waiting screen is started inside the try so the finally always stops it,
                    // even if the simulator throws.
                    this.ShellViewModel.EcranAttenteDemarrer();

                    // The cast cannot fail here because PeutCalculer has just required a non-null
                    // start date.
                    this.SimulateurCalculSoldeCredit.Initialisation(
                        (DateTime)this.DateDebutContrat,
                        this.Model.MontantEmprunte,
                        this.Model.Duree,
                        this.Model.MontantEcheance);

                    // A rate of zero or below means the inputs give no coherent loan, so the error
                    // is shown and any previous result is discarded.
                    if (this.SimulateurCalculSoldeCredit.GetTeg() <= 0)
                    {
                        var erreurTeg = new List<string>
                        {
                            CalculSoldeCreditResource.ErreurTeg
                        };

                        this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurTeg, null, null);

                        // Both the flag and the result list are cleared so the screen does not
                        // keep showing an earlier simulation.
                        this.PossedeUnResultat = false;
                        this.Model.SimulationCalculSoldeCredit = null;
                    }
                    else
                    {
                        // Earlier errors are cleared before the new result is displayed.
                        this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                        this.Model.SimulationCalculSoldeCredit = this.SimulateurCalculSoldeCredit.SoldesCreditSimulation();
                        // An empty or null result list counts as no result, so the result area
                        // stays hidden.
                        this.PossedeUnResultat = this.Model.SimulationCalculSoldeCredit != null && this.Model.SimulationCalculSoldeCredit.Count > 0;

                        // Runs only after a successful result, to push the input values back to
                        // the screen.
                        this.ForceRafraichissementEcran();
                    }
                }
                finally
                {
                    this.ShellViewModel.EcranAttenteArreter();
                }
            }
        }

        /// <inheritdoc/>
        public override void GestureKeyCalculer()
        {
            // Guarded here as well as in Calculer so the keyboard shortcut does nothing while
            // inputs are incomplete.
            if (PeutCalculer)
            {
                this.Calculer();
            }
        }

        /// <summary>
        /// Gommer les champs du simulateur.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Gommer()
        {
            // The result is cleared first so the result area hides before the inputs are reset.
            this.PossedeUnResultat = false;
            this.Model.SimulationCalculSoldeCredit = null;
            this.Model.MontantEmprunte = 0;
            // The start date is reset to an empty string, not null, matching the initial model.
            this.Model.DateDebutContrat = string.Empty;
            this.Model.MontantEcheance = 0;
            this.Model.Duree = 0;
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
        }

        /// <summary>
        /// Reassigns each input to itself so the model raises its change notifications and the
        /// bound fields redisplay.
        /// </summary>
        private void ForceRafraichissementEcran()
        {
            // Recharger les propriétés de calcul sur l'écran.
            this.Model.MontantEmprunte = this.Model.MontantEmprunte;
            this.Model.MontantEcheance = this.Model.MontantEcheance;
            this.Model.Duree = this.Model.Duree;
        }

        /// <summary>
        /// Méthode permettant de récupérer la classe du modèle instancié par défaut (avec les éventuelles valeurs placées par défault)
        /// </summary>
        /// <returns>Instance du modèle avec les éventuelles valeurs placées par défault</returns>
        protected override CalculSoldeCreditModel GetInitialModel()
        {
            // The start date begins empty, so PeutCalculer stays false until a date is typed.
            return new CalculSoldeCreditModel
            {
                DateDebutContrat = string.Empty
            };
        }

        /// <summary>
        /// Méthode permettant de convertir une valeur en date.
        /// </summary>
        /// <param name="inputValue">Valeur en entrée.</param>
        /// <param name="outputValue">Valeur en date.</param>
        /// <returns>Indique si la conversion a réussi.</returns>
        protected bool TryConvertValue(object inputValue, out DateTime? outputValue)
        {
            outputValue = null;

            // A value that is not a string is rejected without calling the converter.
            if (!inputValue.TryCast(out string inputValueAsString))
            {
                return false;
            }

            // The original object is passed, not the string copy; a conversion that yields no date
            // is reported as failure.
            outputValue = this.ConverterServices.StringToDateTimeNullable(inputValue);

            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
