/*
 * Backs the vehicle configuration screen, where the user sees the chosen car model's details,
 * picks catalogue options, adds free options and accessories, and compares the purchase price with
 * the current VAT rate. CompleteViewModelCustom fills the screen from the current file (demande).
 * It decides whether the Argus catalogue (ModeleComplet with CodeArgus) or the other one (Modele
 * with Code) applies, and stores that choice in _EstModeleArgus for the lookups and conversions
 * that read it. The add and remove actions hand objects to GestionnaireAffaireEnCours and then
 * clear their input fields. The model's amounts and lists are paired with file fields in
 * GetMapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionBien;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Bo.Biens;
using GlobalResources = Pribenia.Telefi.Client.Module.MontageDossier.Resources.GlobalResources;
 
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.PresentationLogic)]
public class BienArgus02AutoViewModel : MontageDossierViewModelBase<BienArgus02AutoModel>
{
    protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Bien02Auto;

    #region proprietes

    /// <summary>
    /// Set by CompleteViewModelCustom to the same light-utility-vehicle test as
    /// EstVehiculeUtilitaireLeger, so the PTAC field shows only for that nature of vehicle.
    /// </summary>
    public bool AfficherPTAC
    {
        get => _afficherPTAC;
        set
        {
            _afficherPTAC = value;
            NotifyOfPropertyChange(() => AfficherPTAC);
        }
    }

    public bool AfficherSuperBonus
    {
        get => _AfficherSuperBonus;
        set { _AfficherSuperBonus = value; NotifyOfPropertyChange(() => AfficherSuperBonus); }
    }

    public BindableCollection<BienEquipementModel> Equipements
    {
        get => _equipements;

        set
        {
            _equipements = value;
            NotifyOfPropertyChange(() => Equipements);
        }
    }

    public bool EstTauxCalcule
    {
        get => _EstTauxCalcule;

        set { _EstTauxCalcule = value; NotifyOfPropertyChange(() => EstTauxCalcule); }
    }

    public bool EstVehiculeUtilitaireLeger
    {
        get => _EstVehiculeUtilitaireLeger;

        set { _EstVehiculeUtilitaireLeger = value; NotifyOfPropertyChange(() => EstVehiculeUtilitaireLeger); }
    }

    /// <summary>
    /// Each new filter value rebuilds OptionsSelectionnables, but only when the catalogue model
    /// picked by _EstModeleArgus exists. Without one, only the change notification is raised and
    /// the list keeps its current content.
    /// </summary>
    public string FiltreRechercheOption
    {
        get => _filtreRechercheOption;
        set
        {
            _filtreRechercheOption = value;
            var bien = GestionnaireAffaireEnCours.Demande.Bien;
            if ((_EstModeleArgus ? bien.ModeleComplet : bien.Modele) != null)
                AlimenterOptionSelectionnables(GestionnaireAffaireEnCours.Demande);
            NotifyOfPropertyChange(() => OptionsSelectionnables);
        }
    }

    /// <summary>
    /// Filled by CompleteViewModelCustom with exactly two entries, true with the global "Oui" text
    /// and false with "Non", so a yes/no choice can be bound to a bool.
    /// </summary>
    public BindableCollection<Pair<bool, string>> ListChoixPrime
    {
        get => _ListChoixPrime;

        set
        {
            _ListChoixPrime = value;
            NotifyOfPropertyChange(() => ListChoixPrime);
        }
    }

    public double MontantEcotaxe
    {
        get => _MontantEcotaxe;
        set { _MontantEcotaxe = value; NotifyOfPropertyChange(() => MontantEcotaxe); }
    }

    public double MontantSuperMalus
    {
        get => _MontantSuperMalus;
        set { _MontantSuperMalus = value; NotifyOfPropertyChange(() => MontantSuperMalus); }
    }

    public BindableCollection<BienOptionModel> OptionSelectionnees
    {
        get => _optionSelectionnees;

        set
        {
            _optionSelectionnees = value;
            NotifyOfPropertyChange(() => OptionSelectionnees);
        }
    }

    public BindableCollection<BienOptionModel> OptionsSelectionnables
    {
        get => _optionsSelectionnables;

        set
        {
            _optionsSelectionnables = value;
            NotifyOfPropertyChange(() => OptionsSelectionnables);
        }
    }

    public bool PeutAfficherActualiserPrixPourTVA
    {
        get => _PeutAfficherActualiserPrixPourTVA;

        set
        {
            _PeutAfficherActualiserPrixPourTVA = value;
            NotifyOfPropertyChange(() => PeutAfficherActualiserPrixPourTVA);
        }
    }

    /// <summary>
    /// Purchase price TTC rebuilt from the stored HT price at the current VAT rate by
    /// VerifierTVAPrixAchat. ActualiserPrixAchatTTC copies it into the model. It keeps its default
    /// of 0 when that computation does not run.
    /// </summary>
    public double PrixAchatTTCCorrige
    {
        get => _PrixAchatTTCCorrige;
        set { _PrixAchatTTCCorrige = value; NotifyOfPropertyChange(() => PrixAchatTTCCorrige); }
    }

    #endregion proprietes

    #region champs

    private bool _afficherPTAC;

    private bool _AfficherSuperBonus;

    private BindableCollection<BienEquipementModel> _equipements;
    /// <summary>
    /// Chooses the catalogue for the whole screen: true means ModeleComplet and CodeArgus, false
    /// means Modele and Code. It is set only in CompleteViewModelCustom, before any list is filled,
    /// so every conversion made after that uses the same kind of code.
    /// </summary>
    private bool _EstModeleArgus;

    private bool _EstTauxCalcule;

    private bool _EstVehiculeUtilitaireLeger;

    private string _filtreRechercheOption;

    private BindableCollection<Pair<bool, string>> _ListChoixPrime;

    private BindableCollection<BienOptionModel> _optionSelectionnees;

    private BindableCollection<BienOptionModel> _optionsSelectionnables;

    /// <summary>
    /// VAT helper from the constructor, used to derive the missing HT or TTC amount of options and
    /// accessories.
    /// </summary>
    private TaxeCalculateur TaxeCalculateur;

    private bool _PeutAfficherActualiserPrixPourTVA;

    private double _PrixAchatTTCCorrige;

    private double _MontantEcotaxe;

    private double _MontantSuperMalus;



    #endregion champs



    /// <summary>
    /// Keeps the tax calculator for the option and accessory conversions, and makes the navigation
    /// menu and the previous and next buttons visible.
    /// </summary>
    public BienArgus02AutoViewModel(ITelefiGlobalContext telefiGlobalContext, Interfaces.Infrastructure.ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, OutilRechercheGammeModele rechercheGammeModele, TaxeCalculateur taxeCalculateur, IApplicationDateTime applicationDateTime)
        : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
    {

        TaxeCalculateur = taxeCalculateur;
        MenuNavigationEstVisible = true;
        BoutonZoneNavigationPrecedentEstVisible = true;
        BoutonZoneNavigationSuivantEstVisible = true;
    }

    #region methodes

    /// <summary>
    /// Both a label and an amount are required. If either is missing, error TEL_078 is shown and
    /// nothing is added. The typed amount is stored as PrixTTC only, and the inputs are cleared
    /// after the hand-over so the next accessory starts empty.
    /// </summary>
    public void AjouterAccessoire()
    {
        if (string.IsNullOrEmpty(Model.AccessoireLibelle) || !Model.AccessoireMontant.HasValue)
        {
            ShellViewModel.GestionZoneNotificationAjouteErreur(ReferentielRepository.Erreurs.TEL_078);
            return;
        }

        Accessoire accessoire = new()
        {
            Libelle = Model.AccessoireLibelle,
            PrixTTC = Model.AccessoireMontant
        };

        GestionnaireAffaireEnCours.GestionBienModeleAjouterAccessoire(accessoire);

        Model.AccessoireLibelle = "";
        Model.AccessoireMontant = null;
    }

    /// <summary>
    /// A free option has no catalogue code. Its TTC price is the typed amount and its HT price is
    /// derived from it through the VAT helper. Missing label or amount gives error TEL_078, the
    /// same as for accessories.
    /// </summary>
    public void AjouterOptionLibre()
    {
        if (string.IsNullOrEmpty(Model.OptionLibelle) || !Model.OptionMontant.HasValue)
        {
            ShellViewModel.GestionZoneNotificationAjouteErreur(ReferentielRepository.Erreurs.TEL_078);
            return;
        }

        var optionChoisie = new OptionChoisie
        {
            Libelle = Model.OptionLibelle,

            PrixHT = TaxeCalculateur.GetMontantHTWithTvaBien(Model.OptionMontant.GetValueOrDefault(), true),
            PrixTTC = Model.OptionMontant.GetValueOrDefault()
        };

        GestionnaireAffaireEnCours.GestionBienModeleAjouterOption(optionChoisie);

        Model.OptionLibelle = "";
        Model.OptionMontant = null;
    }

    /// <summary>
    /// Catalogue options carry an HT price, so here TTC is the derived value. CodeOption takes
    /// CodeArgus or Code according to _EstModeleArgus, which is the code that
    /// AlimenterOptionSelectionnables later compares against to hide options already chosen.
    /// </summary>
    private OptionChoisie ToOptionChoisie(Option option)
    {
        return new OptionChoisie
        {
            CodeOption = _EstModeleArgus ? option.CodeArgus : option.Code,
            CodeModele = option.CodeModele,
            Libelle = option.Libelle,
            PrixHT = option.PrixHT,
            PrixTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(option.PrixHT, true)
        };
    }

    /// <summary>
    /// Looks up the selected code in the active catalogue's options, matching CodeArgus or Code to
    /// agree with how ToBienOptionModel(Option) built the selectable list. A missing selection or
    /// an unknown code does nothing.
    /// </summary>
    public void AjouterOption()
    {
        if (!Model.OptionSelectionnableCouranteCode.HasValue)
        {
            return;
        }

        Option? option = _EstModeleArgus ?
            GestionnaireAffaireEnCours.Demande.Bien.ModeleComplet.Options.FirstOrDefault(o => o.CodeArgus == Model.OptionSelectionnableCouranteCode) :
            GestionnaireAffaireEnCours.Demande.Bien.Modele.Options.FirstOrDefault(o => o.Code == Model.OptionSelectionnableCouranteCode);

        if (option == null) return;

        OptionChoisie optionChoisie = ToOptionChoisie(option);
        GestionnaireAffaireEnCours.GestionBienModeleAjouterOption(optionChoisie);

        Model.OptionSelectionnableCouranteCode = null;
    }

    /// <summary>
    /// Clears the notification zone, then reopens the screen recorded by SetPresenterAppelant. That
    /// path must have been set beforehand, because its members are read without a null check.
    /// </summary>
    public void Fermer()
    {
        ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
        ShellViewModel.OpenScreen(this.ViewModelPathAppelant.ModuleName, this.ViewModelPathAppelant.DomainName, this.ViewModelPathAppelant.ViewModelName);
    }

    private ViewModelPath ViewModelPathAppelant { get; set; }


    public void SetPresenterAppelant(ViewModelPath viewModelPath)
    {
        this.ViewModelPathAppelant = viewModelPath;
    }

    /// <summary>
    /// Accessories are matched by label and only the first match is removed, so two accessories
    /// with the same label are removed one call at a time.
    /// </summary>
    public void SupprimerAccessoire()
    {
        if (Model.AccessoireCourantLibelle == null) return;
        Accessoire accessoire = GestionnaireAffaireEnCours.Demande.Bien.Accessoires.FirstOrDefault(o => o.Libelle == Model.AccessoireCourantLibelle);
        if (accessoire == null) return;
        GestionnaireAffaireEnCours.GestionBienModeleSupprimerAccessoire(accessoire);
        Model.AccessoireCourantLibelle = null;
    }

    /// <summary>
    /// Free options have no CodeOption, so a selected entry without a code is found by label
    /// instead. In either case only the first matching option in the file is removed.
    /// </summary>
    public void SupprimerOption()
    {
        if (Model.OptionSelectionneeCourante == null) return;
        OptionChoisie? option = null;
        if (Model.OptionSelectionneeCourante.Code.HasValue)
        {
            option = GestionnaireAffaireEnCours.Demande.Bien.Options.FirstOrDefault(o => o.CodeOption == Model.OptionSelectionneeCourante.Code);
        }
        else
        {
            option = GestionnaireAffaireEnCours.Demande.Bien.Options.FirstOrDefault(o => o.Libelle == Model.OptionSelectionneeCourante.Libelle);
        }
        if (option == null) return;
        GestionnaireAffaireEnCours.GestionBienModeleSupprimerOption(option);
        Model.OptionSelectionneeCourante = null;
    }

    /// <summary>
    /// Replaces the model's total TTC with the VAT-corrected price. That total is paired with
    /// Bien.MontantPrixAchatTTC in GetMapping.
    /// </summary>
    public void ActualiserPrixAchatTTC()
    {
        if (Model != null)
        {
            Model.MontantPrixTotalTTC = PrixAchatTTCCorrige;
        }
    }

    #endregion methodes

    #region methodes prives

    /// <summary>
    /// Reads equipment from the catalogue chosen by _EstModeleArgus and sorts it by label. The
    /// caller must make sure that catalogue model is not null.
    /// </summary>
    private void AlimenterEquipements(IDemande demande)
    {
        var equipements = _EstModeleArgus
            ? demande.Bien.ModeleComplet.Equipements
            : demande.Bien.Modele.Equipements;


        this.Equipements = equipements.OrderBy(e => e.Libelle).ToBindableCollection(this.ToBienEquipementModel);
    }

    /// <summary>
    /// Keeps the active catalogue's options that are not already in the file, matching on the same
    /// code kind used by ToOptionChoisie, and whose label contains the filter text. An empty or
    /// null filter keeps every option. string.Contains is case sensitive, so "clim" does not match
    /// "Clim". The result is sorted by label.
    /// </summary>
    private void AlimenterOptionSelectionnables(IDemande demande)
    {
        var options = _EstModeleArgus
           ? demande.Bien.ModeleComplet.Options
           : demande.Bien.Modele.Options;

        this.OptionsSelectionnables = options.Where(o => !demande.Bien.Options.Any(opt => opt.CodeOption == (_EstModeleArgus ? o.CodeArgus : o.Code)) && (string.IsNullOrEmpty(FiltreRechercheOption) || o.Libelle.Contains(FiltreRechercheOption))).OrderBy(o => o.Libelle).ToBindableCollection(this.ToBienOptionModel);
    }

    protected override void CompleteViewModelCustom(IDemande demande, BienArgus02AutoModel model)
    {
        this.BoutonContextuelAnnulerConfigurationBienEstVisible = demande.MetaDonneesConfigurationBien.EstConfigure;

        var referentielDemande = demande.ReferentielDemande;
        var bien = demande.Bien;
        // With no Modele this is false, and the catalogue picked on the next line is then the null
        // Modele, so both list fills and the detail lines are skipped.
        _EstModeleArgus = bien.Modele?.EstModeleArgus ?? false;
        var modele = _EstModeleArgus ? bien.ModeleComplet : bien.Modele;
        EstVehiculeUtilitaireLeger = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(bien.Nature);
        EstTauxCalcule = demande.MetaDonneesConfigurationBien.DoitCalculerTauxRemise;

        // The flag must be set before these fills, because they and the per-item conversions read
        // it.
        if (modele != null)
        {
            AlimenterOptionSelectionnables(demande);
            AlimenterEquipements(demande);
        }

        if (modele != null)
        {
            model.DetailModeleLigne1 = string.Format(BienAutoResource.DetailModeleLigne1, bien.Marque.Libelle, bien.Gamme.Libelle, modele.Libelle);

            // The nature and energy labels fall back to an empty string when the code is empty or
            // the repository has no entry for it. This keeps string.Format from reading Libelle on
            // a null.
            string libelleNatureBien = string.IsNullOrEmpty(modele.NatureCode) || ReferentielRepository.NatureBiens.GetByStringCode(modele.NatureCode) == null ? string.Empty : ReferentielRepository.NatureBiens.GetByStringCode(modele.NatureCode).Libelle;

            string libelleEnergieBien = string.IsNullOrEmpty(modele.EnergieCode) || ReferentielRepository.Energies.GetByStringCode(modele.EnergieCode) == null ? string.Empty : ReferentielRepository.Energies.GetByStringCode(modele.EnergieCode).Libelle;

            model.DetailModeleLigne2 = string.Format(BienAutoResource.DetailModeleLigne2, libelleNatureBien, modele.TypeCarrosserie, libelleEnergieBien, modele.IsBoiteAutomatique ? BienAutoResource.BoiteAutomatique : BienAutoResource.BoiteManuelle
                , modele.NombreRapports, modele.NombrePortes, modele.NombrePlacesAssises);
            model.DetailModeleLigne3 = string.Format(BienAutoResource.DetailModeleLigne3, modele.Puissance, modele.PuissanceDin, modele.Cylindree, modele.EmissionCo2
                , modele.KilometrageTechniqueMaximumAutorise);
            // The fourth detail line uses a different resource text for Argus models and for the
            // other catalogue.
            model.DetailModeleLigne4 = string.Format(_EstModeleArgus ? BienAutoResource.DetailModeleLigne4Argus : BienAutoResource.DetailModeleLigne4CYSATIX, modele.LibelleComplementaire, modele.Code);
        }

        AfficherSuperBonus = false;

        ListChoixPrime = new BindableCollection<Pair<bool, string>>();

        ListChoixPrime.Add(new Pair<bool, string>(true, GlobalResources.Oui));
        ListChoixPrime.Add(new Pair<bool, string>(false, GlobalResources.Non));

        AfficherPTAC = ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(bien.Nature);


        // Decides whether the screen offers to refresh the purchase price for a VAT change. As a
        // side effect, it also computes PrixAchatTTCCorrige.
        PeutAfficherActualiserPrixPourTVA = VerifierTVAPrixAchat(demande);

        NotifyOfPropertyChange(() => OptionsSelectionnables);
    }

    protected override void OnModelPropertyChanged(string propertyName)
    {
        switch (propertyName)
        {
            // When the model reports an "IsEditing" change, the total TTC currently on screen is
            // pushed to the file as the purchase price.
            case "IsEditing":
                this.Model.EnablePropertyChangedNotification = false;
                // Change notification on the model is switched off while the file is told about
                // the total TTC price. It is switched back on afterwards, so the push does not
                // set off further model change handling while it runs.
                GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Bien.MontantPrixAchatTTC, Model.MontantPrixTotalTTC);
                this.Model.EnablePropertyChangedNotification = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs only for a new vehicle that has both TTC and HT purchase prices, and returns false in
    /// every other case. Untaxed fees and, when it is not a bonus, the ecotaxe plus any positive
    /// super malus are kept out of VAT. The method recomputes HT from TTC at the current rate and
    /// returns true when that value differs from the stored HT by 0.1 or more. Example at 20% with
    /// TTC 12000, HT 10000 and fees 200: (12000-200)/1.2+200 = 10033.33, which is 33.33 away from
    /// 10000, so the result is true.
    /// </summary>
    private bool VerifierTVAPrixAchat(IDemande demande)
    {
        if (ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))

            if (demande.Bien.MontantPrixAchatTTC.HasValue && demande.Bien.MontantPrixAchatHT.HasValue)
            {
                double montantPrixAchatTTC = demande.Bien.MontantPrixAchatTTC.Value;
                double montantPrixAchatHT = demande.Bien.MontantPrixAchatHT.Value;
                double montantFraisNonTaxesTotal = demande.Bien.FraisNonTaxes.HasValue ? demande.Bien.FraisNonTaxes.Value : 0.0;
                double montantEcoTaxe = 0;
                double montantSuperMalus = 0;

                // An ecotaxe flagged as a bonus is left at 0 and not excluded from the VAT base.
                // The super malus is only added when the ecotaxe itself is a malus.
                if (demande.Bien.MontantEcotaxe.HasValue && !demande.Bien.EstEcotaxeBonus)
                {
                    montantEcoTaxe = demande.Bien.MontantEcotaxe.Value;
                    if (demande.Bien.MontantSuperMalus != null)
                        if (demande.Bien.MontantSuperMalus.GetValueOrDefault() > 0 && demande.Bien.MontantSuperMalus.HasValue)
                            montantEcoTaxe += demande.Bien.MontantSuperMalus.Value;//ajout supermalus dans prime assurable
                }


                if ((demande.Bien.Options != null && demande.Bien.Options.Count > 0 && demande.Bien.Options.First() != null))
                {
                    var montantOptionsTTC = demande.Bien.Options.Sum(o => o.PrixTTC);
                    var montantOptionsHT = demande.Bien.Options.Sum(o => o.PrixHT);
                }
                if ((demande.Bien.Accessoires != null && demande.Bien.Accessoires.Count > 0 && demande.Bien.Accessoires.First() != null))
                {
                    demande.Bien.Accessoires.Where(o => o.PrixTTC.HasValue).Sum(o => o.PrixTTC.Value);
                    demande.Bien.Accessoires.Where(o => o.PrixHT.HasValue).Sum(o => o.PrixHT.Value);
                }

                // The current rate is read from the referential as a percentage, for example 20,
                // which is why the formulas divide it by 100.
                double tva = ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaBien).Value;

                Logger.Info($"VerifierTVAPrixAchat - TVA actuelle = {tva}");
                //Calcul du PrixAchatTTC avec la TVA actuelle

                double montantPrixAchatHTSelonTvaActuelle = (montantPrixAchatTTC - montantFraisNonTaxesTotal - montantEcoTaxe) / (1 + (tva / 100)) + montantFraisNonTaxesTotal + montantEcoTaxe;
                // Builds the corrected TTC from the stored HT. With the example figures,
                // (10000-200)*1.2+200 = 11960, rounded to cents.
                PrixAchatTTCCorrige = Math.Round((((montantPrixAchatHT - montantFraisNonTaxesTotal - montantEcoTaxe) * (1 + (tva / 100))) + montantFraisNonTaxesTotal + montantEcoTaxe), 2);
                if (Math.Abs(Math.Round(montantPrixAchatHTSelonTvaActuelle, 2) - Math.Round(montantPrixAchatHT, 2)) < 0.1)
                    return false;
                else return true;
            }
        return false;
    }


    /// <summary>
    /// Each entry pairs a model property with a field of the file, either on Bien or on
    /// MetaDonneesConfigurationBien. The options and accessories lists also name a converter that
    /// turns the file list into display models.
    /// </summary>
    protected override IEnumerable<PropertyMapping> GetMapping()
    {

        yield return MapProperty(m => m.MontantEcotaxe, d => d.Bien.MontantEcotaxe);
        yield return MapProperty(m => m.MontantSuperMalus, d => d.Bien.MontantSuperMalus);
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
        // The cast assumes Bien.Options holds a List<OptionChoisie>, since the converter receives
        // the value untyped.
        yield return MapProperty(m => m.OptionsSelectionnees, d => d.Bien.Options, o => ToBienOptionModel((List<OptionChoisie>)o));
        yield return MapProperty(m => m.Accessoires, d => d.Bien.Accessoires, o => ToBienAccessoireModel((List<Accessoire>)o));
        yield return MapProperty(m => m.PTAC, d => d.Bien.Ptac);
    }

    /// <summary>
    /// The displayed TTC is computed from the accessory's HT price through the VAT helper, not read
    /// from its stored PrixTTC.
    /// </summary>
    private BienAccessoireModel ToBienAccessoireModel(Accessoire accessoire)
    {
        return new BienAccessoireModel
        {
            Libelle = accessoire.Libelle,
            MontantHT = accessoire.PrixHT,
            MontantTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(accessoire.PrixHT)
        };
    }

    private BindableCollection<BienAccessoireModel> ToBienAccessoireModel(List<Accessoire> accessoires)
    {
        return accessoires.ToBindableCollection<Accessoire, BienAccessoireModel>(this.ToBienAccessoireModel);
    }

    /// <summary>
    /// The code shown matches the catalogue kind chosen by _EstModeleArgus, so equipment and option
    /// codes on this screen stay consistent.
    /// </summary>
    private BienEquipementModel ToBienEquipementModel(Pribenia.Telefi.Bo.Biens.Equipement equipement)
    {
        return new BienEquipementModel
        {
            Code = _EstModeleArgus ? equipement.CodeArgus : equipement.Code,
            Libelle = equipement.Libelle
        };
    }

    private BindableCollection<BienEquipementModel> ToBienEquipementModel(List<Pribenia.Telefi.Bo.Biens.Equipement> equipements)
    {
        return equipements.ToBindableCollection<Pribenia.Telefi.Bo.Biens.Equipement, BienEquipementModel>(this.ToBienEquipementModel);
    }

    /// <summary>
    /// Used for the selectable list. Its Code is what AjouterOption later looks up, so both must
    /// use the same code kind. TTC is derived from the catalogue HT price.
    /// </summary>
    private BienOptionModel ToBienOptionModel(Option option)
    {
        return new BienOptionModel()
        {
            Code = _EstModeleArgus ? option.CodeArgus : option.Code,
            Libelle = option.Libelle,
            MontantHT = option.PrixHT,
            MontantTTC = TaxeCalculateur.GetMontantTTCWithTvaBien(option.PrixHT)
        };
    }

    private BindableCollection<BienOptionModel> ToBienOptionModel(List<Option> options)
    {
        return options.ToBindableCollection<Option, BienOptionModel>(this.ToBienOptionModel);
    }

    /// <summary>
    /// Used for options already in the file. Both prices are copied as stored, and a free option
    /// keeps its null code, which is what SupprimerOption checks before falling back to the label.
    /// </summary>
    private BienOptionModel ToBienOptionModel(OptionChoisie option)
    {
        return new BienOptionModel()
        {
            Code = option.CodeOption,
            Libelle = option.Libelle,
            MontantHT = option.PrixHT,
            MontantTTC = option.PrixTTC
        };
    }

    private BindableCollection<BienOptionModel> ToBienOptionModel(List<OptionChoisie> options)
    {
        return options.ToBindableCollection<OptionChoisie, BienOptionModel>(this.ToBienOptionModel);
    }

    #endregion methodes prives

}
