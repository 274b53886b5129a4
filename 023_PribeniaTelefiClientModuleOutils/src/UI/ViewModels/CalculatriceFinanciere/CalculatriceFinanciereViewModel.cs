namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere
{
    using System;
    using System.ComponentModel;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.Services;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.CalculatriceFinanciere;
    using Caliburn.PresentationFramework.Actions;

    /// <summary>
    /// Le view model du Calcul Calculatrice Financiere.
    /// </summary>
    [InversionOfControlComponent]
    public class CalculatriceFinanciereViewModel : OutilsAideVenteViewModelBase<CalculatriceFinanciereModel>
    {
        /// <summary>
        /// Le convertisseur.
        /// </summary>
        private readonly ConverterServices ConverterServices;

        /// <summary>
        /// Le référenciel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Le ShellViewModel.
        /// </summary>
        private readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Le simulateur Calculatrice Financiere.
        /// </summary>
        private readonly SimulateurCalculatriceFinanciere SimulateurCalculatriceFinanciere;

        /// <summary>
        /// Propriété bindable qui est l'indicateur d'état "recherche du taux".
        /// </summary>
        private bool _estRechercherTaux;

        /// <summary>
        /// Indicateur d'erreur de saisi.
        /// </summary>
        private bool EstEnErreur;

        /// <summary>
        /// Le montant des frais de dossier calculé.
        /// </summary>
        private double MontantFraisDossier;

        /// <summary>
        /// Initialisation d'une nouvelle instance de <see cref="CalculatriceFinanciereViewModel"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator.</param>
        /// <param name="generalRescueProvider">Le gestionnaire général des erreurs.</param>
        /// <param name="montageDossierContext">Le contexte de création d'un dossier</param>
        /// <param name="montageDossierViewModelCustomShutdown">Permet de gérer si la fermeture de l'écran doit provoquer la redemandée (suite à un filtre ou à un choix) de l'url du service</param>
        /// <param name="shellViewModel">Le ShellViewModel.</param>
        /// <param name="referentielRepository">Le référenciel.</param>
        /// <param name="simulateurCalculatriceFinanciere">Le simulateur de Calculatrice Financiere.</param>
        /// <param name="converterServices">Le convertisseur du financier.</param>
        public CalculatriceFinanciereViewModel(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IShellViewModel shellViewModel,
            IReferentielRepository referentielRepository,
            SimulateurCalculatriceFinanciere simulateurCalculatriceFinanciere,
            ConverterServices converterServices)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
        {
            // The simulator is not checked like the other dependencies; a null one would only fail
            // when Calculer runs.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            if (shellViewModel == null)
            {
                throw new ArgumentNullException(nameof(shellViewModel));
            }

            if (converterServices == null)
            {
                throw new ArgumentNullException(nameof(converterServices));
            }

            this.ShellViewModel = shellViewModel;
            this.ReferentielRepository = referentielRepository;
            this.SimulateurCalculatriceFinanciere = simulateurCalculatriceFinanciere;
            this.ConverterServices = converterServices;
            this.BoutonContextuelCalculerEstVisible = true;
            this.BoutonContextuelGommerEstVisible = true;
        }

        /// <summary>
        /// Méthode qui est chargée lors du déclenchement de l'événement de l'évolution d'une propriété du modèle.
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="e">Propriété modifiée</param>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reset des champs calculés quand la nature du calcul est changé.
            if (e.PropertyName.Equals(nameof(this.Model.EstUnCredit)))
            {
                // Switching between loan and lease resets every field, since the two modes use
                // different inputs.
                this.Gommer();
            }

            // Recalcul montant apport.
            if (!this.Model.EstUnCredit)
            {
                // In lease mode the down payment is derived, for example a deposit of 500 and a
                // first rent of 1500 give 2000.
                if (e.PropertyName.Equals(nameof(this.Model.MontantPremierLoyer)) || e.PropertyName.Equals(nameof(this.Model.MontantDepot)))
                {
                    this.Model.MontantApport = this.Model.MontantDepot + this.Model.MontantPremierLoyer;
                }
            }

            // Retraiter le saisi du montant des frais de dossier.
            if (e.PropertyName.Equals(nameof(this.Model.MontantFraisDossier)))
            {
                // The fees field accepts either a percentage or an amount and is rewritten as an
                // amount each time it changes.
                this.GereSaisiFraisDossierPourcent();
            }

            // Raised after the recalculations above so the condition sees the updated values.
            this.NotifyOfPropertyChange(() => this.PeutCalculer);
        }

        /// <summary>
        /// Obtient ou définit l'indicateur d'état de la recherche du taux.
        /// </summary>
        public bool EstRechercherTaux
        {
            get
            {
                return this._estRechercherTaux;
            }

            set
            {
                this._estRechercherTaux = value;
                this.NotifyOfPropertyChange(() => this.EstRechercherTaux);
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

                if (this.Model.EstUnCredit)
                {
                    // In loan mode a monthly payment is required only when searching for the rate;
                    // otherwise the rate field is used.
                    return (this.Model.MontantPrixAchat > 0)
                        && (this.Model.Duree > 0)
                        && ((this.EstRechercherTaux && this.Model.MontantMensualite > 0) || !this.EstRechercherTaux);
                }
                else
                {
                    // In lease mode the first rent and the buyback value must both be strictly
                    // positive.
                    return (this.Model.MontantPrixAchat > 0)
                        && (this.Model.Duree > 0)
                        && this.Model.MontantPremierLoyer > 0
                        && this.Model.MontantValeurRachat > 0;
                }
            }
        }

        /// <summary>
        /// Méthode déclenchée la de la validation d'un des champs de la page (à partir du clavier).
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void Calculer()
        {
            if (this.PeutCalculer)
            {
                // The simulator is reinitialised for the current mode on each run so no earlier
                // result is reused.
                this.SimulateurCalculatriceFinanciere.Initialisation(this.Model.EstUnCredit);

                if (this.Model.EstUnCredit)
                {
                    if (this.EstRechercherTaux)
                    {
                        this.SimulateurCalculatriceFinanciere.CalculTauxCredit(
                            this.Model.MontantMensualite,
                            this.Model.MontantPrixAchat,
                            this.Model.MontantApport,
                            this.Model.Duree,
                            this.MontantFraisDossier);
                    }
                    else if (!this.EstRechercherTaux)
                    {
                        this.SimulateurCalculatriceFinanciere.CalculMensualiteCredit(
                            this.Model.Taux,
                            this.Model.MontantPrixAchat,
                            this.Model.MontantApport,
                            this.Model.Duree,
                            this.MontantFraisDossier);
                    }
                }
                else
                {
                    this.SimulateurCalculatriceFinanciere.CalculMensualiteLoa(
                        this.Model.Taux,
                        this.Model.MontantPrixAchat,
                        this.Model.MontantApport,
                        this.Model.Duree,
                        this.MontantFraisDossier,
                        this.Model.MontantPremierLoyer,
                        this.Model.MontantDepot,
                        this.Model.MontantValeurRachat);
                }

                // Reinjecter les valeurs dans l'interface.
                this.Model.Taux = this.SimulateurCalculatriceFinanciere.Taux;
                this.Model.MontantFinancement = this.SimulateurCalculatriceFinanciere.MontantFinancement;
                this.Model.MontantMensualite = this.SimulateurCalculatriceFinanciere.MontantMensualite;
                // Costs are truncated toward zero, not rounded, so 1234.99 shows as 1234.
                this.Model.CoutFinancement = Math.Truncate(this.SimulateurCalculatriceFinanciere.MontantCoutFinancement);
                this.Model.CoutTotal = Math.Truncate(SimulateurCalculatriceFinanciere.MontantCoutGlobal);

                // The outputs are written first, then the inputs are re-notified so every bound
                // field refreshes.
                this.ForceRafraichissementEcran();
            }
        }

        /// <summary>
        /// Méthode de changement de type de calcul.
        /// </summary>
        /// <param name="estRechercheTaux">Type de calcul souhaité.</param>
        public void ChangerRechercherTaux(bool estRechercheTaux)
        {
            // Setting the flag first matters: the reset below depends on the new mode.
            this.EstRechercherTaux = estRechercheTaux;

            // Reset des valeurs calculées quand le type de calcul est changé.
            if (this.EstRechercherTaux)
            {
                // When searching for the rate, the rate becomes the output and is cleared;
                // otherwise the monthly payment is.
                if (this.Model != null)
                {
                    this.Model.Taux = 0;
                }
            }
            else
            {
                if (this.Model != null)
                {
                    this.Model.MontantMensualite = 0;
                }
            }
        }

        /// <summary>
        /// Méthode de touche Calculer.
        /// </summary>
        public override void GestureKeyCalculer()
        {
            if (this.PeutCalculer)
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
            this.Model.MontantPrixAchat = 0;
            this.Model.MontantFinancement = 0;
            this.Model.MontantApport = 0;
            this.Model.Duree = 0;
            // Setting the fees text raises a change that recomputes the stored fee amount, here to
            // zero.
            this.Model.MontantFraisDossier = "0.0";
            this.Model.MontantMensualite = 0;
            this.Model.Taux = 0;
            this.Model.CoutFinancement = 0;
            this.Model.CoutTotal = 0;
            this.Model.MontantDepot = 0;
            this.Model.MontantPremierLoyer = 0;
            this.Model.MontantValeurRachat = 0;

            // Clearing always returns to monthly payment mode, which also zeroes that payment
            // again.
            this.ChangerRechercherTaux(false);

            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
        }

        private void ForceRafraichissementEcran()
        {
            // Recharger les propriétés de calcul sur l'écran.
            this.Model.MontantPrixAchat = this.Model.MontantPrixAchat;
            this.Model.MontantApport = this.Model.MontantApport;
            this.Model.Duree = this.Model.Duree;
            this.Model.MontantPremierLoyer = this.Model.MontantPremierLoyer;
            this.Model.MontantDepot = this.Model.MontantDepot;
            this.Model.MontantValeurRachat = this.Model.MontantValeurRachat;
        }

        /// <summary>
        /// Méthode pour gérer les contrôles pour la zone des frais de dossier.
        /// </summary>
        private void GereSaisiFraisDossierPourcent()
        {
            double montantFraisDossierDouble = 0;

            // Vérifier si la saisie est un pourcent.
            if (this.ConverterServices.TryParsePercent(this.Model.MontantFraisDossier, out montantFraisDossierDouble))
            {
                if (this.Model.EstUnCredit)
                {
                    // For a loan the percentage applies to the price minus the down payment: price
                    // 20000, down payment 5000 and 2% give 300.
                    this.MontantFraisDossier = ((this.Model.MontantPrixAchat - this.Model.MontantApport) * montantFraisDossierDouble) / 100;
                }
                else
                {
                    // For a lease the percentage applies to the whole purchase price, ignoring the
                    // down payment.
                    this.MontantFraisDossier = (this.Model.MontantPrixAchat * montantFraisDossierDouble) / 100;
                }
            }
            else
            {
                // Tester le format monétaire.
                this.ConverterServices.TryParse(this.Model.MontantFraisDossier, out montantFraisDossierDouble);
                // If neither format parses, the fee amount becomes whatever TryParse leaves in the
                // out value.
                this.MontantFraisDossier = montantFraisDossierDouble;
            }

            // Notifications are suspended while the text is rewritten, otherwise setting the field
            // would call this method again.
            this.Model.EnablePropertyChangedNotification = false;
            // The displayed text becomes the computed amount with two decimals, so 2% is shown as
            // an amount afterwards.
            this.Model.MontantFraisDossier = this.MontantFraisDossier.ToString("N2");
            this.Model.EnablePropertyChangedNotification = true;
        }

        /// <summary>
        /// Méthode permettant de récupérer la classe du modèle instancié par défaut (avec les éventuelles valeurs placées par défault)
        /// </summary>
        /// <returns>Instance du modèle avec les éventuelles valeurs placées par défault</returns>
        protected override CalculatriceFinanciereModel GetInitialModel()
        {
            // The fees field starts as the current stored amount, zero on a new instance, with two
            // decimals.
            return new CalculatriceFinanciereModel
            {
                MontantFraisDossier = this.MontantFraisDossier.ToString("N2"),
            };
        }
    }
}
