/*
 * Backs the screen that shows the chosen car model and its purchase price build-up, and lets the
 * user add or remove catalogue options, free options and accessories. CompleteViewModelCustom
 * fills the display lines and selectable lists from the current IDemande. GetMapping ties the
 * model's amounts and lists to fields of the demande. Each add or remove goes through
 * GestionnaireAffaireEnCours and then clears the matching input field on the model.
 * VerifierTVAPrixAchat computes a VAT-corrected TTC price that ActualiserPrixAchatTTC copies into
 * the model, and OnModelPropertyChanged pushes the model's total TTC back into the demande on each
 * IsEditing change.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InjectComponentFromLifeCycle)]
    public class Bien02AutoViewModel
        : MontageDossierViewModelBase<Bien02AutoModel>
    {
        /// <summary>
        /// Set to the same light-commercial-vehicle test as _EstVehiculeUtilitaireLeger in
        /// CompleteViewModelCustom, so the PTAC field only shows for that nature.
        /// </summary>
        private bool _afficherPTAC;
        private bool _AfficherSuperBonus;
        private BindableCollection<BienEquipementModel> _equipements;
        private bool _EstMalus;
        /// <summary>
        /// Copied from MetaDonneesConfigurationBien.DoitCalculerTauxRemise on each load.
        /// </summary>
        private bool _EstTauxCalcule;            
        private bool _EstVehiculeUtilitaireLeger;
        private string _filtreRechercheOption;
        /// <summary>
        /// Filled with two entries, true/Oui and false/Non, in CompleteViewModelCustom.
        /// </summary>
        private BindableCollection<Pair<bool, string>> _ListChoixPrime;
        private BindableCollection<Pair<string, string>> _ListEcoTaxe;
        private BindableCollection<BienOptionModel> _optionSelectionnees;
        private BindableCollection<BienOptionModel> _optionsSelectionnables;
        private TaxeCalculateur TaxeCalculateur;
        private bool _PeutAfficherActualiserPrixPourTVA;
        /// <summary>
        /// Last value computed by VerifierTVAPrixAchat; it is not recomputed when that method
        /// returns early.
        /// </summary>
        private double _PrixAchatTTCCorrige;
        /// <summary>
        /// Seven of the injected services go to the base class; of the rest, only taxeCalculateur
        /// is kept, for the HT/TTC conversions below.
        /// </summary>
        public Bien02AutoViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            OutilRechercheGammeModele rechercheGammeModele,
            TaxeCalculateur taxeCalculateur,
            IApplicationDateTime applicationDateTime)
            : base(
                  telefiGlobalContext,
                  generalRescueProvider,
                  referentielRepository,
                  shellviewModel,
                  montageDossierContext,
                  converterServices,
                  montageDossierViewModelCustomShutdown)
        {
            TaxeCalculateur = taxeCalculateur;
            MenuNavigationEstVisible = true;
            BoutonZoneNavigationPrecedentEstVisible = true;
            BoutonZoneNavigationSuivantEstVisible = true;

        }

        public bool AfficherPTAC
        {
            get { return _afficherPTAC; }
            set
            {
                _afficherPTAC = value;
                NotifyOfPropertyChange(() => AfficherPTAC);
            }
        }

        public bool AfficherSuperBonus
        {
            get { return _AfficherSuperBonus; }
            set
            {
                _AfficherSuperBonus = value;
                NotifyOfPropertyChange(() => AfficherSuperBonus);
            }
        }

        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Bien02Auto;
        public BindableCollection<BienEquipementModel> Equipements
        {
            get { return _equipements; }
            set
            {
                _equipements = value;
                NotifyOfPropertyChange(() => Equipements);
            }
        }

        public bool EstMalus
        {
            get { return _EstMalus; }
            set
            {
                _EstMalus = value;
                NotifyOfPropertyChange(() => EstMalus);
            }
        }

        public bool EstTauxCalcule
        {
            get { return _EstTauxCalcule; }
            set
            {
                _EstTauxCalcule = value;
                NotifyOfPropertyChange(() => EstTauxCalcule);
            }
        }


        public bool EstVehiculeUtilitaireLeger
        {
            get { return _EstVehiculeUtilitaireLeger; }
            set
            {
                _EstVehiculeUtilitaireLeger = value;
                NotifyOfPropertyChange(() => EstVehiculeUtilitaireLeger);
            }
        }

        public string FiltreRechercheOption
        {
            get { return _filtreRechercheOption; }
            set
            {
                _filtreRechercheOption = value;
                // Rebuilds the list from the current demande on every keystroke, so
                // GestionnaireAffaireEnCours.Demande must already be loaded when the filter is
                // bound.
                AlimenterOptionSelectionnables(GestionnaireAffaireEnCours.Demande);
                // The OptionsSelectionnables setter has already raised this notification, so the
                // list is announced twice per change.
                NotifyOfPropertyChange(() => OptionsSelectionnables);
            }
        }

        public BindableCollection<Pair<bool, string>> ListChoixPrime
        {
            get { return _ListChoixPrime; }
            set
            {
                _ListChoixPrime = value;
                NotifyOfPropertyChange(() => ListChoixPrime);
            }
        }

        public BindableCollection<Pair<string, string>> ListEcoTaxe
        {
            get { return _ListEcoTaxe; }
            set
            {
                _ListEcoTaxe = value;
                NotifyOfPropertyChange(() => ListEcoTaxe);
            }
        }

        public BindableCollection<BienOptionModel> OptionSelectionnees
        {
            get { return _optionSelectionnees; }
            set
            {
                _optionSelectionnees = value;
                NotifyOfPropertyChange(() => OptionSelectionnees);
            }
        }

        public BindableCollection<BienOptionModel> OptionsSelectionnables
        {
            get { return _optionsSelectionnables; }
            set
            {
                _optionsSelectionnables = value;
                NotifyOfPropertyChange(() => OptionsSelectionnables);
            }
        }

        public bool PeutAfficherActualiserPrixPourTVA
        {
            get { return _PeutAfficherActualiserPrixPourTVA; }
            set
            {
                _PeutAfficherActualiserPrixPourTVA = value;
                NotifyOfPropertyChange(() => PeutAfficherActualiserPrixPourTVA);
            }
        }

        public double PrixAchatTTCCorrige
        {
            get { return _PrixAchatTTCCorrige; }
            set
            {
                _PrixAchatTTCCorrige = value;
                NotifyOfPropertyChange(() => PrixAchatTTCCorrige);
            }
        }

        /// <summary>
        /// Holds the path passed to SetPresenterAppelant; Fermer reads it, so SetPresenterAppelant
        /// must be called before the screen is closed.
        /// </summary>
        private ViewModelPath ViewModelPathAppelant { get; set; }
        /// <summary>
        /// Both a label and an amount are required. A zero amount is accepted because only null is
        /// rejected, and a missing field adds nothing and shows error TEL_078.
        /// </summary>
        public void AjouterAccessoire()
        {
            if (string.IsNullOrEmpty(Model.AccessoireLibelle)
                || Model.AccessoireMontant == null)
            {
                ShellViewModel.GestionZoneNotificationAjouteErreur(
                    ReferentielRepository.Erreurs.TEL_078);
                return;
            }

            var accessoire = new Accessoire
            {
                Libelle = Model.AccessoireLibelle,
                PrixTTC = Model.AccessoireMontant
            };

            GestionnaireAffaireEnCours.GestionBienModeleAjouterAccessoire(accessoire);

            // Clearing both inputs means a second click without new input hits the TEL_078 branch
            // instead of adding a duplicate.
            Model.AccessoireLibelle = "";
            Model.AccessoireMontant = null;
        }

        /// <summary>
        /// The amount typed for a free option is taken as TTC, and the HT price is derived from it.
        /// Catalogue options in ToOptionChoisie go the other way.
        /// </summary>
        public void AjouterOptionLibre()
        {
            if (string.IsNullOrEmpty(Model.OptionLibelle) || Model.OptionMontant == null)
            {
                ShellViewModel.GestionZoneNotificationAjouteErreur(
                    ReferentielRepository.Erreurs.TEL_078);
                return;
            }

            // The `?? 0` fallbacks cannot be reached, because a null amount has already returned.
            var option = new OptionChoisie
            {
                Libelle = Model.OptionLibelle,
                PrixHT = TaxeCalculateur.GetMontantHTWithTvaBien(Model.OptionMontant ?? 0, true),
                PrixTTC = Model.OptionMontant ?? 0
            };

            GestionnaireAffaireEnCours.GestionBienModeleAjouterOption(option);

            Model.OptionLibelle = "";
            Model.OptionMontant = null;
        }

        /// <summary>
        /// For a catalogue option the HT price is the source and TTC is derived from it with the
        /// bien VAT rate.
        /// </summary>
        private OptionChoisie ToOptionChoisie(Option option)
            => new OptionChoisie()
            {
                CodeOption = option.Code,
                CodeModele = option.CodeModele,
                Libelle = option.Libelle,
                PrixHT = option.PrixHT,
                PrixTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(option.PrixHT, true),
            };

        /// <summary>
        /// Does nothing when no selectable option is chosen or when its code is no longer among the
        /// model's catalogue options. On success the selection is cleared.
        /// </summary>
        public void AjouterOption()
        {
            long? codeOptionSelectionee = Model.OptionSelectionnableCouranteCode;

            if (codeOptionSelectionee == null)
            {
                return;
            }

            // Matches on the code held by the model; with duplicate codes the first catalogue
            // entry wins.
            var optionSelectionnee = GestionnaireAffaireEnCours.Demande.Bien.Modele.Options.FirstOrDefault(o => o.Code == Model.OptionSelectionnableCouranteCode);

            if (optionSelectionnee == null)
            {
                return;
            }

            var option = ToOptionChoisie(optionSelectionnee);

            GestionnaireAffaireEnCours.GestionBienModeleAjouterOption(option);

            Model.OptionSelectionnableCouranteCode = null;
        }

        /// <summary>
        /// Clears pending errors, warnings and information messages before returning to the screen
        /// recorded by SetPresenterAppelant.
        /// </summary>
        public void Fermer()
        {
            ShellViewModel
                .GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            ShellViewModel.OpenScreen(
                ViewModelPathAppelant.ModuleName,
                ViewModelPathAppelant.DomainName,
                ViewModelPathAppelant.ViewModelName);
        }
        public void SetPresenterAppelant(
            ViewModelPath viewModelPath)
        {
            ViewModelPathAppelant = viewModelPath;
        }


        /// <summary>
        /// Accessories have no code, so the one to remove is found by label. With two accessories
        /// of the same label, the first in the demande's list is removed.
        /// </summary>
        public void SupprimerAccessoire()
        {
            if (Model.AccessoireCourantLibelle == null)
            {
                return;
            }

            var accessoire = GestionnaireAffaireEnCours.Demande.Bien.Accessoires.FirstOrDefault(o => o.Libelle == Model.AccessoireCourantLibelle);

            if (accessoire == null)
            {
                return;
            }

            GestionnaireAffaireEnCours.GestionBienModeleSupprimerAccessoire(accessoire);

            Model.AccessoireCourantLibelle = null;
        }

        /// <summary>
        /// Catalogue options carry a code and are matched on it. Free options from
        /// AjouterOptionLibre set no CodeOption, so they fall back to a label match, and the first
        /// option with that label is removed.
        /// </summary>
        public void SupprimerOption()
        {
            if (Model.OptionSelectionneeCourante == null)
            {
                return;
            }

            OptionChoisie optionDemande = null;

            if (Model.OptionSelectionneeCourante.Code != null)
            {
                optionDemande = GestionnaireAffaireEnCours.Demande.Bien.Options.FirstOrDefault(o => o.CodeOption == Model.OptionSelectionneeCourante.Code);
            }
            else
            {
                optionDemande = GestionnaireAffaireEnCours.Demande.Bien.Options.FirstOrDefault(o => o.Libelle == Model.OptionSelectionneeCourante.Libelle);
            }

            if (optionDemande == null)
            {
                return;
            }

            GestionnaireAffaireEnCours.GestionBienModeleSupprimerOption(optionDemande);

            Model.OptionSelectionneeCourante = null;
        }
        /// <summary>
        /// Takes the corrected price shown next to the purchase price as the new total TTC. Through
        /// the GetMapping entry for MontantPrixTotalTTC, that total is tied to
        /// Bien.MontantPrixAchatTTC.
        /// </summary>
        public void ActualiserPrixAchatTTC()
        {
            if (Model != null)
            {
                Model.MontantPrixTotalTTC = PrixAchatTTCCorrige;
            }
        }

        /// <summary>
        /// Lists the model's standard equipment, sorted by label.
        /// </summary>
        private void AlimenterEquipements(IDemande demande)
        {
            Equipements = demande
                .Bien
                .Modele
                .Equipements
                .OrderBy(e => e.Libelle)
                .ToBindableCollection(e => ToBienEquipementModel(e));
        }

        /// <summary>
        /// Keeps catalogue options whose code is not already among the chosen options and whose
        /// label contains the filter. String.Contains is an ordinal, case-sensitive match, and a
        /// null or empty filter keeps all. Example: catalogue codes 1, 2 and 3 with code 2 chosen
        /// and filter "Toit" leaves only 1 and 3 whose labels contain "Toit".
        /// </summary>
        private void AlimenterOptionSelectionnables(IDemande demande)
        {
            OptionsSelectionnables = demande
                .Bien
                .Modele
                .Options
                .Where(o => !demande.Bien.Options.Any(opt => opt.CodeOption == o.Code)
                            && (string.IsNullOrEmpty(FiltreRechercheOption) || o.Libelle.Contains(FiltreRechercheOption)))
                .OrderBy(o => o.Libelle)
                .ToBindableCollection(o => ToBienOptionModel(o));
        }

        /// <summary>
        /// Runs on each load of the screen for the current demande. It sets the visibility flags,
        /// rebuilds both lists and formats the four detail lines.
        /// </summary>
        protected override void CompleteViewModelCustom(
            IDemande demande,
            Bien02AutoModel model)
        {
            BoutonContextuelAnnulerConfigurationBienEstVisible = demande.MetaDonneesConfigurationBien
                .EstConfigure;

            var referentielDemande = demande.ReferentielDemande;
            var bien = demande.Bien;

            var modele = bien.Modele;

            // Everything later that depends on vehicle nature, such as AfficherSuperBonus, reads
            // this value, so it must be set first.
            EstVehiculeUtilitaireLeger = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(bien.Nature);

            EstTauxCalcule = demande.MetaDonneesConfigurationBien.DoitCalculerTauxRemise;

            // On a first load FiltreRechercheOption is null, so every catalogue option not yet
            // chosen is listed.
            AlimenterOptionSelectionnables(demande);
            AlimenterEquipements(demande);

            // The arguments are positional, so their order must match the placeholders in the
            // matching BienAutoResource format strings.
            model.DetailModeleLigne1 = string.Format(BienAutoResource.DetailModeleLigne1,
                bien.Marque.Libelle,
                bien.Gamme.Libelle,
                modele.Libelle);

            // Nature and energy are stored on the model as string codes and turned into display
            // labels through the referential.
            model.DetailModeleLigne2 = string.Format(BienAutoResource.DetailModeleLigne2,
                ReferentielRepository.NatureBiens.GetByStringCode(modele.NatureCode).Libelle,
                modele.TypeCarrosserie,
                ReferentielRepository.Energies.GetByStringCode(modele.EnergieCode).Libelle,
                modele.IsBoiteAutomatique
                    ? BienAutoResource.BoiteAutomatique
                    : BienAutoResource.BoiteManuelle,
                modele.NombreRapports,
                modele.NombrePortes,
                modele.NombrePlacesAssises
            );

            model.DetailModeleLigne3 = string.Format(BienAutoResource.DetailModeleLigne3,
                modele.Puissance,
                modele.PuissanceDin,
                modele.Cylindree,
                modele.EmissionCo2,
                modele.KilometrageTechniqueMaximumAutorise);

            model.DetailModeleLigne4 = string.Format(BienAutoResource.DetailModeleLigne4CYSATIX,
                modele.LibelleComplementaire,
                modele.CYSATIXCode);

            // The super-bonus is offered only to agency users, and never for a light commercial
            // vehicle.
            AfficherSuperBonus = demande.Utilisateur.IsUtilisateurAgence() && !EstVehiculeUtilitaireLeger;

            ListChoixPrime = new BindableCollection<Pair<bool, string>>();
            ListChoixPrime.Add(new Pair<bool, string>(true, GlobalResources.Oui));
            ListChoixPrime.Add(new Pair<bool, string>(false, GlobalResources.Non));
            AfficherPTAC = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(bien.Nature);

            // Besides giving the flag, this call refreshes PrixAchatTTCCorrige when the price is
            // checked.
            PeutAfficherActualiserPrixPourTVA = VerifierTVAPrixAchat(demande);

            //Mise à jour IHM de la liste des options selectionnable.
            NotifyOfPropertyChange(() => OptionsSelectionnables);
        }

        protected override void OnModelPropertyChanged(string propertyName)
        {
            //Notification du changement dans GestionAffaireEnCours pour gérer les incohérences avec les calculs du prix total
            if (string.Equals(propertyName, "IsEditing"))
            {
                // Model change notifications are off only while the total is pushed to the
                // demande, and are turned back on right after.
                Model.EnablePropertyChangedNotification = false;
                // The total TTC currently on screen is sent whenever editing flips, whether or not
                // the user took the corrected price.
                GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Bien.MontantPrixAchatTTC, Model.MontantPrixTotalTTC);
                Model.EnablePropertyChangedNotification = true;
            }
        }

        /// <summary>
        /// Returns true when the stored TTC price no longer matches the stored HT price at the
        /// current VAT rate. It returns false for a vehicle that is not new and when either price
        /// is null.
        /// </summary>
        private bool VerifierTVAPrixAchat(IDemande demande)
        {
            //correction du prix d'achat pour les bien neuf avec la nouvelle TVA
            if (!ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                return false;
            }

            // carteGrise is never assigned after this default, so it adds nothing to the formulas
            // below.
            double montantPrixAchatHT = 0;
            double nonTaxes = default;
            double carteGrise = default;

            double? montantPrixAchatTTC = demande.Bien.MontantPrixAchatTTC;

            if (montantPrixAchatTTC == null)
            {
                return false;
            }

            double? montantPrixAchatHTNullable = demande.Bien.MontantPrixAchatHT;

            if (montantPrixAchatHTNullable == null)
            {
                return false;
            }

            montantPrixAchatHT = montantPrixAchatHTNullable.Value;

            // A null FraisNonTaxes counts as 0.
            nonTaxes = demande.Bien.FraisNonTaxes != null ? demande.Bien.FraisNonTaxes.Value : 0;
            // A malus eco-tax (and a positive super-malus) bears no VAT either: 022 takes it out of
            // the HT price, as BienArgus02Auto does here.
            if (demande.Bien.MontantEcotaxe.HasValue && !demande.Bien.EstEcotaxeBonus)
            {
                // Example: untaxed fees 100, eco-tax 500 as a malus and super-malus -50 give 100 +
                // 500 + 0 = 600. A negative super-malus is clamped to 0, and a bonus eco-tax adds
                // nothing.
                nonTaxes += demande.Bien.MontantEcotaxe.Value + Math.Max(demande.Bien.MontantSuperMalus.GetValueOrDefault(), 0);
            }

            // The rate is a percentage, so 20 gives a factor of 1 + 20/100 = 1.2.
            double tvaBien = ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaBien).Value;
            Logger.Info("VerifierTVAPrixAchat - TVA actuelle = " + tvaBien);
            // Works the stored TTC price back to HT at the current VAT rate, leaving the untaxed
            // fees and carteGrise outside the VAT factor. Example: TTC 12100, untaxed fees 100,
            // VAT 20 gives (12100 - 100) / 1.2 + 100 = 10100. carteGrise is always 0 here, so only
            // FraisNonTaxes and the eco-tax are taken out.
            double montanPrixAchatHTCalculeARebours = (montantPrixAchatTTC.Value - nonTaxes - carteGrise) / (1 + tvaBien / 100) + nonTaxes + carteGrise;
            //Valeur à afficher dans le bandeau bleu à côté du prix d'achat
            PrixAchatTTCCorrige = Math.Round((montantPrixAchatHT - nonTaxes - carteGrise) * (1 + tvaBien / 100) + nonTaxes + carteGrise, 2);
            // Both HT values are rounded to cents and compared with a 0.1 tolerance. Example:
            // stored HT 10100, TTC 12100 and untaxed fees 100 at 21% back-compute to 12000 / 1.21
            // + 100 ≈ 10017.36. That is about 82.64 off, so the method returns true and the
            // corrected TTC is (10100 - 100) × 1.21 + 100 = 12200.
            if (Math.Abs(Math.Round(montanPrixAchatHTCalculeARebours, 2) - Math.Round(montantPrixAchatHT, 2)) < 0.1)
            {
                return false;
            }
            // PrixAchatTTCCorrige was already set above, so its value is current whichever way the
            // comparison goes.
            return true;
        }

        /// <summary>
        /// Each entry links a model property to a path in the demande. The prices and discounts
        /// come from Bien, and the configuration totals from MetaDonneesConfigurationBien.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.MontantPrixPublicTTC, d => d.MetaDonneesConfigurationBien.MontantPrixPublicTTC);
            yield return MapProperty(m => m.MontantPrixPublicHT, d => d.MetaDonneesConfigurationBien.MontantPrixPublicHT);

            yield return MapProperty(m => m.MontantPrixRemiseTTC, d => d.MetaDonneesConfigurationBien.MontantPrixRemiseTTC);
            yield return MapProperty(m => m.MontantPrixRemiseHT, d => d.MetaDonneesConfigurationBien.MontantPrixRemiseHT);

            yield return MapProperty(m => m.MontantOptionsHT, d => d.Bien.MontantOptionsHT);
            yield return MapProperty(m => m.MontantOptionsTTC, d => d.Bien.MontantOptionsTTC);
            yield return MapProperty(m => m.MontantOptionsRemiseHT, d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseHT);
            yield return MapProperty(m => m.MontantOptionsRemiseTTC, d => d.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC);

            yield return MapProperty(m => m.MontantAccessoiresTTC, d => d.Bien.MontantAccessoireTTC);
            yield return MapProperty(m => m.MontantAccessoiresHT, d => d.Bien.MontantAccessoireHT);

            // This pair is what ActualiserPrixAchatTTC and the IsEditing push in
            // OnModelPropertyChanged work through.
            yield return MapProperty(m => m.MontantPrixTotalTTC, d => d.Bien.MontantPrixAchatTTC);
            yield return MapProperty(m => m.MontantPrixTotalHT, d => d.Bien.MontantPrixAchatHT);

            yield return MapProperty(m => m.MontantRemiseTTC, d => d.MetaDonneesConfigurationBien.MontantRemiseTTC);
            yield return MapProperty(m => m.MontantRemiseHT, d => d.MetaDonneesConfigurationBien.MontantRemiseHT);

            yield return MapProperty(m => m.MontantFraisNonTaxesCarburant, d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant);
            yield return MapProperty(m => m.MontantFraisNonTaxesCarteGrise, d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise);
            yield return MapProperty(m => m.MontantFraisNonTaxesAutres, d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres);
            yield return MapProperty(m => m.MontantFraisNonTaxesTotal, d => d.Bien.FraisNonTaxes);

            yield return MapProperty(m => m.SuperBonus, d => d.Bien.SuperBonus);

            yield return MapProperty(m => m.TauxRemise, d => d.MetaDonneesConfigurationBien.TauxRemise);

            // The converter casts the demande value to List<OptionChoisie>, so any other runtime
            // type throws InvalidCastException. Each option keeps its stored TTC rather than
            // recomputing it.
            yield return MapProperty(m => m.OptionsSelectionnees, d => d.Bien.Options,
                o => ToBienOptionModel((List<OptionChoisie>)o));
            // Same cast rule as above, with List<Accessoire>. Each line's TTC is recomputed from
            // its HT price by ToBienAccessoireModel.
            yield return MapProperty(m => m.Accessoires, d => d.Bien.Accessoires,
                o => ToBienAccessoireModel((List<Accessoire>)o));

            yield return MapProperty(m => m.PTAC, d => d.Bien.Ptac);


        }

        /// <summary>
        /// The displayed TTC is derived from the accessory's HT price with the bien VAT rate, not
        /// read from PrixTTC.
        /// </summary>
        private BienAccessoireModel ToBienAccessoireModel(Accessoire accessoire)
            => new BienAccessoireModel
            {
                Libelle = accessoire.Libelle,
                MontantHT = accessoire.PrixHT,
                MontantTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(accessoire.PrixHT)
            };

        private BindableCollection<BienAccessoireModel> ToBienAccessoireModel(List<Accessoire> accessoires)
            => accessoires.ToBindableCollection(a => ToBienAccessoireModel(a));

        private BienEquipementModel ToBienEquipementModel(Equipement equipement)
            => new BienEquipementModel
            {
                Code = equipement.Code,
                Libelle = equipement.Libelle
            };

        private BindableCollection<BienEquipementModel> ToBienEquipementModel(List<Equipement> equipements)
            => equipements.ToBindableCollection(e => ToBienEquipementModel(e));

        /// <summary>
        /// Used for the selectable catalogue list, where TTC is always derived from the catalogue
        /// HT price.
        /// </summary>
        private BienOptionModel ToBienOptionModel(Option option)
            => new BienOptionModel
            {
                Code = option.Code,
                Libelle = option.Libelle,
                MontantHT = option.PrixHT,
                MontantTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(option.PrixHT)
            };

        private BindableCollection<BienOptionModel> ToBienOptionModel(List<Option> options)
            => options.ToBindableCollection(o => ToBienOptionModel(o));

        /// <summary>
        /// Chosen options keep both prices as stored, so a free option still shows the exact TTC
        /// amount the user typed.
        /// </summary>
        private BienOptionModel ToBienOptionModel(OptionChoisie option)
            => new BienOptionModel
            {
                Code = option.CodeOption,
                Libelle = option.Libelle,
                MontantHT = option.PrixHT,
                MontantTTC = option.PrixTTC
            };

        private BindableCollection<BienOptionModel> ToBienOptionModel(List<OptionChoisie> options)
            => options.ToBindableCollection(o => ToBienOptionModel(o));
    }
}
