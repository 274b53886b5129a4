/*
 * Backs the screen where the contractant, co-contractant and caution of a request (demande) enter
 * their incomes, charges, payer and bank details. CompleteViewModelCustom reads the request once.
 * It derives the display and entry flags, fills the pick lists, and then either shows the classic
 * RIB fields or, when the StopRIB parameter is "OUI", hands over to ConfigurerAffichageIBAN for
 * the IBAN/BIC layout. GetMapping ties each model property to a path in the request.
 * OnModelPropertyChanged reacts to BIC, IBAN and country edits for the three tiers, reports
 * derived values back to GestionnaireAffaireEnCours and posts errors and warnings to the shell
 * notification zone. DefinirSaisieBIC relies on ListBanquesCodeBIC, which only
 * ConfigurerAffichageIBAN fills, so the IBAN/BIC layout must be set up before any BIC edit is
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.InformationsFinancieres;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.InformationsFinancieres
{
    /// <summary>
    /// View model of the Tiers08 screen over Tiers08Model. Model, ReferentielRepository,
    /// GestionnaireAffaireEnCours and ShellViewModel come from MontageDossierViewModelBase and are
    /// used throughout. This class only overrides its hooks: the mapping, the completion from the
    /// request, the reaction to model changes and the screen validator type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Service)]
    public class Tiers08ViewModel : MontageDossierViewModelBase<Tiers08Model>
    {
        private bool _AfficherAutreTiersPayeur;
        private bool _AfficherCautionIbanFr;
        private bool _AfficherCoContractantIbanFr;
        private bool _AfficherContractantIbanFr;
        private bool _AfficherCoordonneesBancairesCaution;
        private bool _AfficherCoordonneesBancairesCoContractant;
        private bool _AfficherListAutreTiersPayeur;
        private bool _AfficherInformationsBudget;
        private bool _AfficherNombreMois;
        private bool _AfficherRIB;
        private bool _AfficherMontantBudgetAutorise;
        private bool _DoitAfficherMontantBudgetAutorise;
        private bool _DoitAfficherInfosJustificatifsRevenus;
        private bool _DoitSaisirChargeImmoCaution;
        private bool _DoitSaisirChargeImmoCoContractant;
        private bool _DoitSaisirChargeImmoContractant;
        private bool _DoitSaisirInfoCaution;
        private bool _DoitSaisirInfoCoContractant;
        private bool _DoitSaisirInfoContractant;
        private bool _DoitSaisirLesInfoDesTiers;
        private bool _EstCautionAvecConjoint;
        private bool _EstCautionEnCoupleAvecClient;
        private bool _EstCoContractantAvecConjoint;
        private bool _EstCoContractantDirigeant;
        private bool _EstCoContractantEnCoupleAvecClient;
        private bool _EstContractantAvecConjoint;
        private bool _EstInfoCautionModifiable;
        private bool _EstInfoCoContractantModifiable;
        private bool _EstInfoContractantModifiable;
        private bool _EstPermutationPossible;
        private bool _EstSaisieRevenusConjointContractantDesactive;
        private bool _EstSaisieRevenusConjointCoContractantDesactive;
        private bool _EstSaisieRevenusConjointCautionDesactive;
        /// <summary>
        /// Bank pick list as (code, label, EstFictif) triples, built once from the current banks
        /// and sorted by label. DefinirSaisieBIC looks codes up by the first component of each
        /// triple.
        /// </summary>
        private BindableCollection<Brelan<string, string, bool>> _ListBanquesCodeBIC;
        /// <summary>
        /// SEPA countries as (code, label) pairs. The code is what the *CodePaysSelectionne model
        /// properties hold; it is not the two-letter prefix read from the IBAN.
        /// </summary>
        private BindableCollection<Pair<string, string>> _ListPaysIBAN;
        private BindableCollection<Pair<string, string>> _ListQuantieme;
        /// <summary>
        /// Payers other than the contractant. The list is rebuilt on each CompleteViewModelCustom
        /// from the active co-contractant and caution.
        /// </summary>
        private BindableCollection<Pair<string, string>> _ListTiersPayeur;
        private bool _PeutSaisirLesChargesImmosDesTiers;
        private bool _PeutSaisirLesRevenusAutreDesTiers;
        private bool _PeutSaisirLesRevenusDesConjoint;
        private bool _PeutSaisirLesRevenusDesTiers;
        /// <summary>
        /// Kept for the connected and disconnected checks that gate the BIC defaults, the BIC
        /// lookup from the IBAN and the bank-data controls.
        /// </summary>
        private readonly ITelefiGlobalContext _telefiGlobalContext;

        /// <summary>
        /// Apart from storing the global context, the constructor forwards everything to the base;
        /// nothing from the request or the model is read until the overridden hooks run.
        /// </summary>
        public Tiers08ViewModel(ITelefiGlobalContext telefiGlobalContext,
                                ITelefiGeneralRescueProvider generalRescueProvider,
                                IReferentielRepository referentielRepository,
                                IShellViewModel shellviewModel,
                                MontageDossierContext montageDossierContext,
                                ConverterServices converterServices,
                                MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
            _telefiGlobalContext = telefiGlobalContext;
        }

        /// <summary>
        /// Handles one changed model property, named by propertyName. Each block below tests the
        /// name on its own, so a name can run several blocks; for example, ContractantCodeBICSaisi
        /// runs both the combo resync and the BIC/IBAN control. Messages are gathered in local
        /// lists and posted once at the end.
        /// </summary>
        protected override void OnModelPropertyChanged(String propertyName)
        {
            // Switches model notifications off while this handler writes model properties itself,
            // so those writes raise no further notifications. The finally block turns them back on
            // even if a referential lookup or a control throws.
            Model.EnablePropertyChangedNotification = false;

            try
            {
                // All of the handler applies only in IBAN/BIC mode, when StopRIB reads exactly
                // "OUI" (ordinal, case-sensitive comparison). In RIB mode, nothing here is
                // recomputed.
                if (String.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
                {
                    // A contractant with a bank code but no typed BIC gets the BIC the referential
                    // links to that bank code. The value is then reported under
                    // Contractant.CoordonneesBancaires.Bic. This check runs on every handled
                    // change, so the BIC is filled as soon as the bank code exists and the BIC is
                    // empty.
                    if (!String.IsNullOrEmpty(Model.ContractantCodeBanque) && String.IsNullOrEmpty(Model.ContractantCodeBICSaisi))
                    {
                        Model.ContractantCodeBICSaisi = ReferentielRepository.BIC.GetFromCodeBanque(Model.ContractantCodeBanque).Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Bic, Model.ContractantCodeBICSaisi);
                    }

                    // Same derivation of the BIC from the bank code, for the co-contractant.
                    if (!String.IsNullOrEmpty(Model.CoContractantCodeBanque) && String.IsNullOrEmpty(Model.CoContractantCodeBICSaisi))
                    {
                        Model.CoContractantCodeBICSaisi = ReferentielRepository.BIC.GetFromCodeBanque(Model.CoContractantCodeBanque).Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Bic, Model.CoContractantCodeBICSaisi);
                    }

                    // Same derivation of the BIC from the bank code, for the caution.
                    if (!String.IsNullOrEmpty(Model.CautionCodeBanque) && String.IsNullOrEmpty(Model.CautionCodeBICSaisi))
                    {
                        Model.CautionCodeBICSaisi = ReferentielRepository.BIC.GetFromCodeBanque(Model.CautionCodeBanque).Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Bic, Model.CautionCodeBICSaisi);
                    }

                    // Fetched once per call and shared by every DefinirSaisieBIC below, which
                    // checks a code against it before looking it up in ListBanquesCodeBIC.
                    IList<IBIC> listeBICDispo = ReferentielRepository.BIC.GetAllBanquesCourantes();

                    // There are three error buckets. erreursIBANTrouve is filled only by the
                    // IsEditing validation, and erreursIBANinvalides by the per-field checks.
                    // erreursControle receives the out list of each
                    // DemandeControleDonneesBancaires call before that list is copied.
                    List<string> erreursIBANTrouve = new List<string>();
                    List<string> erreursIBANinvalides = new List<string>();
                    List<string> erreursControle = new List<string>();

                    // Warnings go with whichever error list ends up shown, or are posted alone
                    // when no error list has entries.
                    List<string> avertissementsIBANInvalides = new List<string>();

                    // Both mandate flags are mapped from the request in GetMapping. The matching
                    // warnings therefore come back on every handled change for as long as the
                    // request keeps the flags set.
                    if (Model.TiersPayeurPourMandatAChange)
                    {
                        avertissementsIBANInvalides.Add("Le changement de tiers payeur a entraîné l'annulation du mandat.");
                    }

                    if (Model.IbanPourMandatAChange)
                    {
                        avertissementsIBANInvalides.Add("Le changement d'IBAN a entraîné l'annulation du mandat.");
                    }

                    // IsEditing triggers a full resync: each combo is aligned on its typed BIC,
                    // each country on its IBAN prefix, and then all bank data are controlled in
                    // one call.
                    if (String.Equals(propertyName, "IsEditing"))
                    {
                        if (!String.IsNullOrEmpty(Model.ContractantCodeBICSaisi))
                        {
                            // Only a non-empty typed BIC is synced. An empty one leaves the
                            // current combo selection as it is.
                            DefinirSaisieBIC(listeBICDispo, Model.ContractantCodeBICSaisi, x => Model.ContractantCodeBICSelectionne = x);
                        }

                        // Unlike the combo, the country is always recomputed, so a null, short or
                        // non-SEPA IBAN resets it to the fallback code of
                        // DefinirCodePaysIbanSelectionne.
                        Model.ContractantCodePaysSelectionne = DefinirCodePaysIbanSelectionne(Model.ContractantIBAN);

                        if (!String.IsNullOrEmpty(Model.CoContractantCodeBICSaisi))
                        {
                            DefinirSaisieBIC(listeBICDispo, Model.CoContractantCodeBICSaisi, x => Model.CoContractantCodeBICSelectionne = x);
                        }

                        Model.CoContractantCodePaysSelectionne = DefinirCodePaysIbanSelectionne(Model.CoContractantIBAN);

                        if (!String.IsNullOrEmpty(Model.CautionCodeBICSaisi))
                        {
                            DefinirSaisieBIC(listeBICDispo, Model.CautionCodeBICSaisi, x => Model.CautionCodeBICSelectionne = x);
                        }

                        Model.CautionCodePaysSelectionne = DefinirCodePaysIbanSelectionne(Model.CautionIBAN);
                        // Its messages land in erreursIBANTrouve, which takes precedence over the
                        // per-field errors when the zone is updated.
                        ValiderBancaire(erreursIBANTrouve);
                    }

                    // Combo to typed value: picking a bank copies its code into the typed BIC, or
                    // AUTRE when the current banks do not hold it, and reports the code to the
                    // request. Ignored while the combo is hidden, as for requests whose
                    // Tarif.Identifiants.AId is set.
                    if (String.Equals(propertyName, "ContractantCodeBICSelectionne") && this.AfficherListBanquesCodeBIC)
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.ContractantCodeBICSelectionne, x => Model.ContractantCodeBICSaisi = x);

                        // Reported under the Bic.Code path, whereas the derivations above report
                        // under Bic.
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Bic.Code, Model.ContractantCodeBICSaisi);
                    }

                    // Typed value to combo, the reverse of the block above. Only the contractant's
                    // typed BIC adds an error when left empty; the co-contractant and caution
                    // blocks only resync.
                    if (String.Equals(propertyName, Tiers08Model.ContractantCodeBICSaisiProperty.Name))
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.ContractantCodeBICSaisi, x => Model.ContractantCodeBICSelectionne = x);

                        if (String.IsNullOrEmpty(Model.ContractantCodeBICSaisi))
                        {
                            erreursIBANinvalides.Add("Le code BIC saisi est invalide");
                        }
                    }

                    // A country change resets the bank details. The IBAN is cleared and the BIC
                    // falls back to the referential's AutreBanqueDeReseau code. Both changes are
                    // reported to the request, the combo follows, and the contractant's data are
                    // controlled.
                    if (String.Equals(propertyName, "ContractantCodePaysSelectionne"))
                    {
                        Model.ContractantIBAN = null;
                        Model.ContractantCodeBICSaisi = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Iban, null);
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Bic, ReferentielRepository.BIC.AutreBanqueDeReseau.Code);

                        Model.ContractantCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        // A false result means the control failed. Its messages, returned through
                        // erreursControle, are appended to the per-field errors.
                        if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.Contractant, out erreursControle))
                        {
                            erreursIBANinvalides.AddRange(erreursControle);
                        }
                    }

                    // When the Telefi business service is not in disconnected mode, a typed BIC or
                    // IBAN triggers a lookup of the BIC from the IBAN and then a control of the
                    // pair. In disconnected mode, neither runs.
                    if (String.Equals(propertyName, "ContractantCodeBICSaisi") || String.Equals(propertyName, "ContractantIBAN"))
                    {
                        if (!_telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi && String.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
                        {
                            // IsLookingGood accepts only a 27-character IBAN. Other lengths skip
                            // the lookup, but the pair can still be controlled just below.
                            if (IsLookingGood(Model.ContractantIBAN))
                            {
                                IEnumerable<string> bicDepuisIban = GestionnaireAffaireEnCours.ObtenirBicDepuisIban(Model.ContractantIBAN);
                                // Only an unambiguous answer is applied; zero or several BICs
                                // leave the typed value unchanged. For example, an IBAN for which
                                // the lookup returns exactly one BIC overwrites
                                // ContractantCodeBICSaisi and reports it to the request.
                                if (bicDepuisIban.Count() == 1)
                                {
                                    Model.ContractantCodeBICSaisi = bicDepuisIban.First<string>();
                                    GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Bic, Model.ContractantCodeBICSaisi);
                                }
                            }

                            // Reads the model again, so a BIC just derived from the IBAN takes
                            // part in the control. The control waits until both BIC and IBAN are
                            // non-empty.
                            if (!String.IsNullOrEmpty(Model.ContractantCodeBICSaisi) && !String.IsNullOrEmpty(Model.ContractantIBAN))
                            {
                                if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.Contractant, out erreursControle))
                                {
                                    erreursIBANinvalides.AddRange(erreursControle);
                                }
                            }
                        }
                    }

                    // Combo-to-typed sync for the co-contractant, gated like the contractant's by
                    // the combo being shown.
                    if (String.Equals(propertyName, "CoContractantCodeBICSelectionne") && this.AfficherListBanquesCodeBIC)
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.CoContractantCodeBICSelectionne, x => Model.CoContractantCodeBICSaisi = x);

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Bic.Code, Model.CoContractantCodeBICSaisi);
                    }

                    // For the co-contractant, a change of the typed BIC only resyncs the combo; an
                    // empty value adds no error here.
                    if (String.Equals(propertyName, "CoContractantCodeBICSaisi"))
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.CoContractantCodeBICSaisi, x => Model.CoContractantCodeBICSelectionne = x);
                    }

                    // Country change for the co-contractant: the same reset of IBAN, BIC and combo
                    // as for the contractant, then a control with the CoContractant role.
                    if (String.Equals(propertyName, "CoContractantCodePaysSelectionne"))
                    {
                        Model.CoContractantIBAN = null;
                        Model.CoContractantCodeBICSaisi = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Iban, null);
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Bic, ReferentielRepository.BIC.AutreBanqueDeReseau.Code);

                        Model.CoContractantCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.CoContractant, out erreursControle))
                        {
                            erreursIBANinvalides.AddRange(erreursControle);
                        }
                    }

                    // Co-contractant BIC lookup and control, under the contractant's rules: a
                    // 27-character IBAN, a single BIC result, and both fields filled before the
                    // control.
                    if (String.Equals(propertyName, "CoContractantCodeBICSaisi") || String.Equals(propertyName, "CoContractantIBAN"))
                    {
                        if (!_telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi && String.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
                        {
                            if (IsLookingGood(Model.CoContractantIBAN))
                            {
                                IEnumerable<string> bicDepuisIban = GestionnaireAffaireEnCours.ObtenirBicDepuisIban(Model.CoContractantIBAN);
                                if (bicDepuisIban.Count() == 1)
                                {
                                    Model.CoContractantCodeBICSaisi = bicDepuisIban.First<string>();
                                    GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Bic, Model.CoContractantCodeBICSaisi);
                                }
                            }

                            if (!String.IsNullOrEmpty(Model.CoContractantCodeBICSaisi) && !String.IsNullOrEmpty(Model.CoContractantIBAN))
                            {
                                if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.CoContractant, out erreursControle))
                                {
                                    erreursIBANinvalides.AddRange(erreursControle);
                                }
                            }
                        }
                    }

                    // Combo-to-typed sync for the caution, again only while the combo is shown.
                    if (String.Equals(propertyName, "CautionCodeBICSelectionne") && this.AfficherListBanquesCodeBIC)
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.CautionCodeBICSelectionne, x => Model.CautionCodeBICSaisi = x);

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Bic.Code, Model.CautionCodeBICSaisi);
                    }

                    // For the caution, a change of the typed BIC only resyncs the combo, with no
                    // error for an empty value.
                    if (String.Equals(propertyName, "CautionCodeBICSaisi"))
                    {
                        DefinirSaisieBIC(listeBICDispo, Model.CautionCodeBICSaisi, x => Model.CautionCodeBICSelectionne = x);
                    }

                    // Country change for the caution: IBAN cleared, BIC and combo reset to
                    // AutreBanqueDeReseau, then a control with the Caution role.
                    if (String.Equals(propertyName, "CautionCodePaysSelectionne"))
                    {
                        Model.CautionIBAN = null;
                        Model.CautionCodeBICSaisi = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Iban, null);
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Bic, ReferentielRepository.BIC.AutreBanqueDeReseau.Code);

                        Model.CautionCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;

                        if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.Caution, out erreursControle))
                        {
                            erreursIBANinvalides.AddRange(erreursControle);
                        }
                    }

                    // Caution BIC lookup and control, under the same rules as the other two tiers.
                    if (String.Equals(propertyName, "CautionCodeBICSaisi") || String.Equals(propertyName, "CautionIBAN"))
                    {
                        if (!_telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi && String.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
                        {
                            if (IsLookingGood(Model.CautionIBAN))
                            {
                                IEnumerable<string> bicDepuisIban = GestionnaireAffaireEnCours.ObtenirBicDepuisIban(Model.CautionIBAN);
                                if (bicDepuisIban.Count() == 1)
                                {
                                    Model.CautionCodeBICSaisi = bicDepuisIban.First<string>();
                                    GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Bic, Model.CautionCodeBICSaisi);
                                }
                            }

                            if (!String.IsNullOrEmpty(Model.CautionCodeBICSaisi) && !String.IsNullOrEmpty(Model.CautionIBAN))
                            {
                                if (!GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(ReferentielRepository.RolesTiers.Caution, out erreursControle))
                                {
                                    erreursIBANinvalides.AddRange(erreursControle);
                                }
                            }
                        }
                    }

                    // Changes of IsDirty or IsValid leave the notification zone untouched. Any
                    // other name posts at most one set of messages.
                    if (!String.Equals(propertyName, "IsDirty") && !String.Equals(propertyName, "IsValid"))
                    {
                        // The order of precedence is IsEditing errors, then per-field errors, then
                        // warnings alone, and each error list is paired with the warnings when
                        // there are any. For example, a failed field control together with an IBAN
                        // change on a mandate posts erreursIBANinvalides with the IBAN warning. A
                        // list counts only if its first entry is non-null.
                        if (erreursIBANTrouve != null && erreursIBANTrouve.Count > 0 && erreursIBANTrouve.First<string>() != null)
                            if (avertissementsIBANInvalides != null && avertissementsIBANInvalides.Count > 0 && avertissementsIBANInvalides.First<string>() != null)
                            {
                                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreursIBANTrouve, avertissementsIBANInvalides);
                            }
                            else
                            {
                                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreursIBANTrouve);
                            }
                        else if (erreursIBANinvalides != null && erreursIBANinvalides.Count > 0 && erreursIBANinvalides.First<string>() != null)
                        {
                            if (avertissementsIBANInvalides != null && avertissementsIBANInvalides.Count > 0 && avertissementsIBANInvalides.First<string>() != null)
                            {
                                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreursIBANinvalides, avertissementsIBANInvalides);
                            }
                            else
                            {
                                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreursIBANinvalides);
                            }
                        }
                        else if (avertissementsIBANInvalides != null && avertissementsIBANInvalides.Count > 0 && avertissementsIBANInvalides.First<string>() != null)
                        {
                            // Warnings only, so the error argument is null.
                            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, avertissementsIBANInvalides);
                        }
                    }
                }
            }
            finally
            {
                // Re-enables model notifications whatever path the handler took.
                Model.EnablePropertyChangedNotification = true;
            }
        }

        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged. So does
        /// every notifying setter in this class except DoitAfficherInfosJustificatifsRevenus.
        /// </summary>
        public bool AfficherAutreTiersPayeur
        {
            get { return _AfficherAutreTiersPayeur; }
            set
            {
                _AfficherAutreTiersPayeur = value;
                NotifyOfPropertyChange(() => AfficherAutreTiersPayeur);
            }
        }

        public bool AfficherCoordonneesBancairesCaution
        {
            get { return _AfficherCoordonneesBancairesCaution; }
            set
            {
                _AfficherCoordonneesBancairesCaution = value;
                NotifyOfPropertyChange(() => AfficherCoordonneesBancairesCaution);
            }
        }

        /// <summary>
        /// A plain setter with no change notification. The same holds for every property here whose
        /// setter only stores the field, so a bound view sees a new value only when it reads the
        /// property again.
        /// </summary>
        public bool AfficherCoContractantIbanFr
        {
            set
            {
                _AfficherCoContractantIbanFr = value;
            }
            get
            {
                return _AfficherCoContractantIbanFr;
            }
        }

        public bool AfficherCautionIbanFr
        {
            set
            {
                _AfficherCautionIbanFr = value;
            }
            get
            {
                return _AfficherCautionIbanFr;
            }
        }

        public bool AfficherCoordonneesBancairesCoContractant
        {
            get { return _AfficherCoordonneesBancairesCoContractant; }
            set
            {
                _AfficherCoordonneesBancairesCoContractant = value;
                NotifyOfPropertyChange(() => AfficherCoordonneesBancairesCoContractant);
            }
        }

        public bool AfficherListAutreTiersPayeur
        {
            get { return _AfficherListAutreTiersPayeur; }
            set
            {
                _AfficherListAutreTiersPayeur = value;
                NotifyOfPropertyChange(() => AfficherListAutreTiersPayeur);
            }
        }

        public bool AfficherInformationsBudget
        {
            get { return _AfficherInformationsBudget; }
            set
            {
                _AfficherInformationsBudget = value;
                NotifyOfPropertyChange(() => AfficherInformationsBudget);
            }
        }

        /// <summary>
        /// Set by ConfigurerAffichageIBAN. It decides in OnModelPropertyChanged whether a combo
        /// pick may overwrite the typed BIC, and in ConfigurerAffichageIBAN whether typed BICs
        /// resync the combos. It raises no notification and is not touched in RIB mode.
        /// </summary>
        public bool AfficherListBanquesCodeBIC { get; set; }

        public bool AfficherNombreMois
        {
            get { return _AfficherNombreMois; }
            set
            {
                _AfficherNombreMois = value;
                NotifyOfPropertyChange(() => AfficherNombreMois);
            }
        }

        /// <summary>
        /// True in RIB mode and false once ConfigurerAffichageIBAN runs, where it also gates the
        /// filling of the country list.
        /// </summary>
        public bool AfficherRIB
        {
            get { return _AfficherRIB; }
            set
            {
                _AfficherRIB = value;
            }
        }

        public bool DoitAfficherInfosJustificatifsRevenus
        {
            get { return _DoitAfficherInfosJustificatifsRevenus; }
            set
            {
                // Skips the notification when the value does not change.
                if (value == _DoitAfficherInfosJustificatifsRevenus)
                {
                    return;
                }

                _DoitAfficherInfosJustificatifsRevenus = value;
                NotifyOfPropertyChange(() => DoitAfficherInfosJustificatifsRevenus);
            }
        }

        public bool DoitSaisirChargeImmoCaution
        {
            get { return _DoitSaisirChargeImmoCaution; }
            set
            {
                _DoitSaisirChargeImmoCaution = value;
            }
        }

        public bool DoitSaisirChargeImmoCoContractant
        {
            get { return _DoitSaisirChargeImmoCoContractant; }
            set
            {
                _DoitSaisirChargeImmoCoContractant = value;
            }
        }

        public bool DoitSaisirChargeImmoContractant
        {
            get { return _DoitSaisirChargeImmoContractant; }
            set
            {
                _DoitSaisirChargeImmoContractant = value;
            }
        }

        public bool DoitSaisirInfoCaution
        {
            get { return _DoitSaisirInfoCaution; }
            set
            {
                _DoitSaisirInfoCaution = value;
            }
        }

        public bool DoitSaisirInfoCoContractant
        {
            get { return _DoitSaisirInfoCoContractant; }
            set
            {
                _DoitSaisirInfoCoContractant = value;
            }
        }

        public bool DoitSaisirInfoContractant
        {
            get { return _DoitSaisirInfoContractant; }
            set
            {
                _DoitSaisirInfoContractant = value;
            }
        }

        public bool DoitSaisirLesInfoDesTiers
        {
            get { return _DoitSaisirLesInfoDesTiers; }
            set
            {
                _DoitSaisirLesInfoDesTiers = value;
            }
        }

        public bool DoitAfficherMontantBudgetAutorise
        {
            get { return _DoitAfficherMontantBudgetAutorise; }
            set
            {
                _DoitAfficherMontantBudgetAutorise = value;
            }
        }

        public bool EstCautionAvecConjoint
        {
            get { return _EstCautionAvecConjoint; }
            set
            {
                _EstCautionAvecConjoint = value;
            }
        }

        public bool EstCautionEnCoupleAvecClient
        {
            get { return _EstCautionEnCoupleAvecClient; }
            set
            {
                _EstCautionEnCoupleAvecClient = value;
            }
        }

        public bool EstCoContractantAvecConjoint
        {
            get { return _EstCoContractantAvecConjoint; }
            set
            {
                _EstCoContractantAvecConjoint = value;
            }
        }

        public bool EstCoContractantDirigeant
        {
            get { return _EstCoContractantDirigeant; }
            set
            {
                _EstCoContractantDirigeant = value;
            }
        }

        public bool EstCoContractantEnCoupleAvecClient
        {
            get { return _EstCoContractantEnCoupleAvecClient; }
            set
            {
                _EstCoContractantEnCoupleAvecClient = value;
            }
        }

        public bool EstContractantAvecConjoint
        {
            get { return _EstContractantAvecConjoint; }
            set
            {
                _EstContractantAvecConjoint = value;
            }
        }

        public bool EstInfoCautionModifiable
        {
            get { return _EstInfoCautionModifiable; }
            set
            {
                _EstInfoCautionModifiable = value;
            }
        }

        public bool EstInfoCoContractantModifiable
        {
            get { return _EstInfoCoContractantModifiable; }
            set
            {
                _EstInfoCoContractantModifiable = value;
            }
        }

        public bool EstInfoContractantModifiable
        {
            get { return _EstInfoContractantModifiable; }
            set
            {
                _EstInfoContractantModifiable = value;
            }
        }

        /// <summary>
        /// Computed in CompleteViewModelCustom from the user's right and the request manager's own
        /// check. PermuterTiers itself does not read it.
        /// </summary>
        public bool EstPermutationPossible
        {
            get { return _EstPermutationPossible; }
            set
            {
                _EstPermutationPossible = value;
            }
        }

        public bool EstSaisieRevenusConjointContractantDesactive
        {
            get { return _EstSaisieRevenusConjointContractantDesactive; }
            set
            {
                _EstSaisieRevenusConjointContractantDesactive = value;
            }
        }

        public bool EstSaisieRevenusConjointCoContractantDesactive
        {
            get { return _EstSaisieRevenusConjointCoContractantDesactive; }
            set
            {
                _EstSaisieRevenusConjointCoContractantDesactive = value;
            }
        }

        public bool EstSaisieRevenusConjointCautionDesactive
        {
            get { return _EstSaisieRevenusConjointCautionDesactive; }
            set
            {
                _EstSaisieRevenusConjointCautionDesactive = value;
            }
        }

        /// <summary>
        /// The list is replaced as a whole rather than mutated, and the notification lets the combo
        /// bind to the new instance.
        /// </summary>
        public BindableCollection<Brelan<string, string, bool>> ListBanquesCodeBIC
        {
            get { return _ListBanquesCodeBIC; }
            set
            {
                _ListBanquesCodeBIC = value;
                NotifyOfPropertyChange(() => ListBanquesCodeBIC);
            }
        }

        public BindableCollection<Pair<string, string>> ListPaysIBAN
        {
            get
            {
                return _ListPaysIBAN;
            }
            set
            {
                _ListPaysIBAN = value;
                NotifyOfPropertyChange(() => ListPaysIBAN);
            }
        }

        public BindableCollection<Pair<string, string>> ListQuantieme
        {
            get { return _ListQuantieme; }
            set
            {
                _ListQuantieme = value;
                NotifyOfPropertyChange(() => ListQuantieme);
            }
        }

        public BindableCollection<Pair<string, string>> ListTiersPayeur
        {
            get { return _ListTiersPayeur; }
            set
            {
                _ListTiersPayeur = value;
                NotifyOfPropertyChange(() => ListTiersPayeur);
            }
        }

        public bool PeutSaisirLesChargesImmosDesTiers
        {
            get { return _PeutSaisirLesChargesImmosDesTiers; }
            set
            {
                _PeutSaisirLesChargesImmosDesTiers = value;
            }
        }

        public bool PeutSaisirLesRevenusAutreDesTiers
        {
            get { return _PeutSaisirLesRevenusAutreDesTiers; }
            set
            {
                _PeutSaisirLesRevenusAutreDesTiers = value;
            }
        }

        public bool PeutSaisirLesRevenusDesConjoint
        {
            get { return _PeutSaisirLesRevenusDesConjoint; }
            set
            {
                _PeutSaisirLesRevenusDesConjoint = value;
            }
        }

        public bool PeutSaisirLesRevenusDesTiers
        {
            get { return _PeutSaisirLesRevenusDesTiers; }
            set
            {
                _PeutSaisirLesRevenusDesTiers = value;
            }
        }

        /// <summary>
        /// Overridden so that the base class gets the Tiers08 screen type.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Tiers08; }
        }

        /// <summary>
        /// Delegates the swap of the tiers entirely to the request manager. Whether the action is
        /// offered is decided separately, through EstPermutationPossible.
        /// </summary>
        public void PermuterTiers()
        {
            GestionnaireAffaireEnCours.PermuterTiers();
        }

        /// <summary>
        /// Only tests for a non-empty string of exactly 27 characters, without checking its
        /// content. For example, a string of 26 or 28 characters gives false, so no BIC lookup is
        /// made.
        /// </summary>
        private static bool IsLookingGood(string iban)
        {
            return !string.IsNullOrEmpty(iban) && iban.Length == 27;
        }

        /// <summary>
        /// A tier has a housing charge when the referential classes its housing situation as owner,
        /// tenant or home purchase (accession). Any other situation gives false.
        /// </summary>
        private bool AChargeImmobiliere(ISituationImmobiliere situationImmobiliere)
        {
            return this.ReferentielRepository.SituationImmobilieres.EstProprietaire(situationImmobiliere) ||
                   this.ReferentielRepository.SituationImmobilieres.EstLocataire(situationImmobiliere) ||
                   this.ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(situationImmobiliere);
        }

        /// <summary>
        /// Fills the Quantiemes list and the budget, then derives the flags in dependency order.
        /// The Doit... flags come first, then the couple and spouse flags, then modifiability and
        /// the aggregated Peut... flags. Finally it builds the payer list and picks the RIB or
        /// IBAN/BIC layout. Some branches also write zero into the request's spouse incomes.
        /// </summary>
        protected override void CompleteViewModelCustom(IDemande demande, Tiers08Model model)
        {
            // Each referential quantième becomes a (Code, Libelle) pair for the combo.
            ListQuantieme = demande.ReferentielDemande.Quantiemes
                                .ToBindableCollection<IQuantieme, Pair<string, string>>(
                                    e => new Pair<string, string>(e.Code, e.Libelle));

            // True when any tier's main income uses a month count other than the annual
            // periodicity's; a null count never counts. For example, with
            // Annuel.NombreMoisDansPeriode at 12, a co-contractant count of 13 makes it true.
            // Inactive tiers are checked as well.
            bool nbMoisAFaire = (demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel.HasValue && demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                (demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel.HasValue && demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                (demande.Caution.Revenus.NombreMoisPourRevenuAnnuel.HasValue && demande.Caution.Revenus.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode);

            // True when a spouse income is entered for the contractant, or for an active
            // co-contractant or caution. Inactive tiers are ignored here, unlike in nbMoisAFaire.
            bool saisieRevenusConjoint = demande.Contractant.RevenusConjoint.MontantMensuel != null ||
                                        (demande.CoContractant.EstActive && demande.CoContractant.RevenusConjoint.MontantMensuel != null) ||
                                        (demande.Caution.EstActive && demande.Caution.RevenusConjoint.MontantMensuel != null);

            //  Récupération budget
            if (demande.Tarif.ListeEvaluation != null && demande.Tarif.ListeEvaluation.Any())
            {
                // Every evaluation with a budget overwrites the model value, so the last one in
                // the list wins. With none, MontantBudgetAutorise keeps whatever value it already
                // had.
                foreach (IEvaluationTarif evaluationTarif in demande.Tarif.ListeEvaluation.Where(x => x.Budget != null))
                {
                    // The G format with the invariant culture keeps a dot as decimal separator
                    // whatever the user's locale; for example, a budget of 1500.5 becomes
                    // "1500.5".
                    model.MontantBudgetAutorise = evaluationTarif.Budget?.ToString("G", CultureInfo.InvariantCulture) ?? string.Empty;
                }
            }

            // The budget block shows only when a non-empty budget string is present.
            AfficherInformationsBudget = !string.IsNullOrEmpty(model.MontantBudgetAutorise);

            DoitAfficherInfosJustificatifsRevenus = saisieRevenusConjoint;

            // The month-count fields show when any of the nine income lines departs from the
            // annual month count. The nine lines are main, spouse and other for each of the three
            // tiers, and nbMoisAFaire is reused for the three main ones.
            AfficherNombreMois = nbMoisAFaire ||
                                 (demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel.HasValue && demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                 (demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel.HasValue && demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                 (demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel.HasValue && demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                 (demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel.HasValue && demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                 (demande.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel.HasValue && demande.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode) ||
                                 (demande.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel.HasValue && demande.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel != ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode);

            // A company contractant enters no personal information. The co-contractant and caution
            // are entered only when active.
            DoitSaisirInfoContractant = !this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant);
            DoitSaisirInfoCoContractant = demande.CoContractant.EstActive;
            DoitSaisirInfoCaution = demande.Caution.EstActive;

            // True when at least one of the three tiers is entered.
            DoitSaisirLesInfoDesTiers =
                DoitSaisirInfoContractant || DoitSaisirInfoCoContractant || DoitSaisirInfoCaution;

            // Being in couple with the contractant counts only for a co-contractant who is
            // entered.
            EstCoContractantEnCoupleAvecClient = DoitSaisirInfoCoContractant && demande.CoContractant.EstEnCoupleAvecContractant;
            // Evaluates as (entered && has a spouse) || in couple with the client. The couple flag
            // already requires DoitSaisirInfoCoContractant, so an inactive co-contractant always
            // gives false. For example, an active, single co-contractant in couple with the
            // contractant gives true.
            EstCoContractantAvecConjoint = DoitSaisirInfoCoContractant &&
                                           this.ReferentielRepository.SituationFamiliales.AConjoint(demande.CoContractant.SituationFamiliale) ||
                                           EstCoContractantEnCoupleAvecClient;

            EstCautionEnCoupleAvecClient = DoitSaisirInfoCaution && demande.Caution.EstEnCoupleAvecContractant;
            EstCautionAvecConjoint = DoitSaisirInfoCaution &&
                                     this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Caution.SituationFamiliale) ||
                                     EstCautionEnCoupleAvecClient;

            // The contractant counts as having a spouse through its own family situation, or when
            // the co-contractant or caution is in couple with it. Whether those tiers are active
            // is not checked.
            EstContractantAvecConjoint =
                this.ReferentielRepository.SituationFamiliales.AConjoint(demande.Contractant.SituationFamiliale) ||
                demande.CoContractant.EstEnCoupleAvecContractant ||
                demande.Caution.EstEnCoupleAvecContractant;

            // Housing charges are asked only of entered tiers whose housing situation carries a
            // charge; the same rule applies to the two flags below.
            DoitSaisirChargeImmoContractant = DoitSaisirInfoContractant &&
                                              AChargeImmobiliere(demande.Contractant.SituationImmobiliere);

            DoitSaisirChargeImmoCoContractant = DoitSaisirInfoCoContractant &&
                                                AChargeImmobiliere(demande.CoContractant.SituationImmobiliere);

            DoitSaisirChargeImmoCaution = DoitSaisirInfoCaution &&
                                          AChargeImmobiliere(demande.Caution.SituationImmobiliere);

            // Dirigeant status matters only for a co-contractant who is entered.
            EstCoContractantDirigeant = DoitSaisirInfoCoContractant && demande.CoContractant.EstDirigeant;

            // Swapping needs both the user's right and the request manager's own check.
            EstPermutationPossible = demande.Utilisateur.IsActif_CodePermuterContractant && GestionnaireAffaireEnCours.PeutPermuterContractantCocontractant();

            // First rule: an entered co-contractant is editable unless it is in couple with the
            // client.
            EstInfoCoContractantModifiable =
                DoitSaisirInfoCoContractant && !EstCoContractantEnCoupleAvecClient;

            // When the contractant has no housing charge to enter, the couple restriction is
            // dropped and any entered co-contractant is editable. For example, a co-contractant in
            // couple with a tenant contractant stays locked, but becomes editable alongside a
            // company contractant.
            if (!DoitSaisirChargeImmoContractant)
            {
                EstInfoCoContractantModifiable = DoitSaisirInfoCoContractant;
            }

            // An entered contractant whose spouse is neither the co-contractant nor the caution
            // gets the spouse income locked and forced to 0. In that case the spouse comes only
            // from the contractant's family situation.
            if (DoitSaisirInfoContractant && EstContractantAvecConjoint &&
                !EstCoContractantEnCoupleAvecClient && !EstCautionEnCoupleAvecClient)
            {
                EstSaisieRevenusConjointContractantDesactive = true;
                // Written into the request, not the model. This code only ever sets the lock flag
                // to true and never clears it.
                demande.Contractant.RevenusConjoint.MontantMensuel = 0;
            }

            // Same rule for the co-contractant. When it is not in couple with the contractant, its
            // spouse flag can only come from its family situation, so the spouse income is locked
            // at 0.
            if (DoitSaisirInfoCoContractant && EstCoContractantAvecConjoint &&
                !EstCoContractantEnCoupleAvecClient)
            {
                EstSaisieRevenusConjointCoContractantDesactive = true;
                demande.CoContractant.RevenusConjoint.MontantMensuel = 0;
            }

            // Same rule for the caution: a spouse from its family situation, not the contractant,
            // locks the spouse income at 0.
            if (DoitSaisirInfoCaution && EstCautionAvecConjoint &&
                !EstCautionEnCoupleAvecClient)
            {
                EstSaisieRevenusConjointCautionDesactive = true;
                demande.Caution.RevenusConjoint.MontantMensuel = 0;
            }

            // An entered caution is editable unless it is in couple with the client. The
            // modifiability of the co-contractant follows the same rule, but that rule can be
            // lifted; this one cannot.
            EstInfoCautionModifiable = DoitSaisirInfoCaution && !EstCautionEnCoupleAvecClient;

            // Main incomes and other incomes (below) share one rule: any entered tier.
            PeutSaisirLesRevenusDesTiers = DoitSaisirInfoContractant || DoitSaisirInfoCoContractant || DoitSaisirInfoCaution;

            // The spouse income section shows when any tier has a spouse.
            PeutSaisirLesRevenusDesConjoint = EstContractantAvecConjoint || EstCoContractantAvecConjoint || EstCautionAvecConjoint;

            // The housing charges section shows when any tier has a charge to enter.
            PeutSaisirLesChargesImmosDesTiers = DoitSaisirChargeImmoContractant || DoitSaisirChargeImmoCoContractant || DoitSaisirChargeImmoCaution;

            PeutSaisirLesRevenusAutreDesTiers = DoitSaisirInfoContractant || DoitSaisirInfoCoContractant || DoitSaisirInfoCaution;

            // The contractant locks as soon as another tier is in couple with it, regardless of
            // DoitSaisirInfoContractant.
            EstInfoContractantModifiable =
                !EstCautionEnCoupleAvecClient && !EstCoContractantEnCoupleAvecClient;

            // Another payer can be offered only with an active co-contractant or caution. The
            // contractant must also be neither a company nor a non-salaried individual whose Bien
            // has professional usage. For example, a salaried contractant with an active caution
            // gives true; a company contractant gives false whatever the other tiers.
            AfficherAutreTiersPayeur =
                !(this.ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant) ||
                  (this.ReferentielRepository.TypesContractant.EstPersonnePhysiqueNonSalarie(demande.Contractant.TypeContractant) &&
                   this.ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))) &&
                (DoitSaisirInfoCoContractant ||
                 DoitSaisirInfoCaution);

            // The list of other payers shows whenever the current payer is not the contractant.
            AfficherListAutreTiersPayeur = !(this.ReferentielRepository.RolesTiers.EstContractant(demande.Tarif.TiersPayeur));
            // A fresh collection on every call, so entries from an earlier completion do not
            // linger. Labels read "role label - short name first name".
            ListTiersPayeur = new BindableCollection<Pair<string, string>>();
            if (AfficherListAutreTiersPayeur)
            {
                if (DoitSaisirInfoCoContractant)
                {
                    ListTiersPayeur.Add(new Pair<string, string>(ReferentielRepository.RolesTiers.CoContractant.Code,
                        $"{ReferentielRepository.RolesTiers.CoContractant.Libelle} - {demande.CoContractant.LibelleCourt} {demande.CoContractant.Prenom}"));
                }

                if (DoitSaisirInfoCaution)
                {
                    ListTiersPayeur.Add(new Pair<string, string>(ReferentielRepository.RolesTiers.Caution.Code,
                        $"{ReferentielRepository.RolesTiers.Caution.Libelle} - {demande.Caution.LibelleCourt} {demande.Caution.Prenom}"));
                }
            }

            // The bank details of the co-contractant or of the caution show only for the tier set
            // as payer.
            AfficherCoordonneesBancairesCoContractant = (this.ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur));
            AfficherCoordonneesBancairesCaution = (this.ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur));

            // The same StopRIB switch as in OnModelPropertyChanged: "OUI" selects the IBAN/BIC
            // layout, and anything else the RIB fields.
            if (String.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
            {
                ConfigurerAffichageIBAN(demande, model);
            }
            else
            {
                AfficherRIB = true;
            }
        }

        /// <summary>
        /// Sets up the IBAN/BIC layout in this order: it hides the RIB fields, decides whether the
        /// bank combo shows, fills the bank and country lists once, gives each tier a default BIC,
        /// and aligns each combo on the typed BIC.
        /// </summary>
        private void ConfigurerAffichageIBAN(IDemande demande, Tiers08Model model)
        {
            AfficherRIB = false;
            AfficherListBanquesCodeBIC = true;
            // Requests with Tarif.Identifiants.AId set get no bank combo. This also keeps combo
            // picks from rewriting the typed BIC in OnModelPropertyChanged.
            if (demande.Tarif.Identifiants.AId)
            {
                AfficherListBanquesCodeBIC = false;
            }

            #region BIC

            // Built only while still null, so the BIC defaults below run on the first completion
            // only; later calls keep the list and skip them.
            if (ListBanquesCodeBIC == null)
            {
                ListBanquesCodeBIC = new BindableCollection<Brelan<string, string, bool>>();

                // Sorted by label, with each entry keeping the code, the label and the EstFictif
                // flag.
                ListBanquesCodeBIC =
                    ReferentielRepository.BIC.GetAllBanquesCourantes()
                        .OrderBy(x => x.Libelle)
                        .ToBindableCollection(
                            e => new Brelan<string, string, bool>(e.Code, e.Libelle, e.EstFictif));

                // A contractant with no BIC, an empty code or the referential's
                // AutreBanqueDeReseau code gets the combo set on AutreBanqueDeReseau.
                if (demande.Contractant.CoordonneesBancaires.Bic == null ||
                    string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.Bic.Code) ||
                    this.ReferentielRepository.BIC.EstAutreBanqueDeReseau(demande.Contractant.CoordonneesBancaires.Bic.Code))
                {
                    model.ContractantCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;
                    // Only in connected mode is the typed BIC also set, from the referential entry
                    // for that code, and reported to the request.
                    if (_telefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
                    {
                        model.ContractantCodeBICSaisi = ReferentielRepository.BIC.Get(model.ContractantCodeBICSelectionne).Code;
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Bic, model.ContractantCodeBICSaisi);
                    }
                }

                // Same default for the co-contractant, and in connected mode the same typed value
                // and report.
                if (demande.CoContractant.CoordonneesBancaires.Bic == null ||
                    string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.Bic.Code) ||
                    this.ReferentielRepository.BIC.EstAutreBanqueDeReseau(demande.CoContractant.CoordonneesBancaires.Bic.Code))
                {
                    model.CoContractantCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;
                    if (_telefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
                    {
                        model.CoContractantCodeBICSaisi = ReferentielRepository.BIC.Get(model.CoContractantCodeBICSelectionne).Code;
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Bic, model.CoContractantCodeBICSaisi);
                    }
                }

                // Same default for the caution, and in connected mode the same typed value and
                // report.
                if (demande.Caution.CoordonneesBancaires.Bic == null ||
                    string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.Bic.Code) ||
                    this.ReferentielRepository.BIC.EstAutreBanqueDeReseau(demande.Caution.CoordonneesBancaires.Bic.Code))
                {
                    model.CautionCodeBICSelectionne = ReferentielRepository.BIC.AutreBanqueDeReseau.Code;
                    if (_telefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
                    {
                        model.CautionCodeBICSaisi = ReferentielRepository.BIC.Get(model.CautionCodeBICSelectionne).Code;
                        GestionnaireAffaireEnCours.NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Bic, model.CautionCodeBICSaisi);
                    }
                }
            }

            #endregion BIC

            #region IBAN

            // The country list is built once. On that first build, each tier's country is derived
            // from its IBAN prefix.
            if (ListPaysIBAN == null)
            {
                ListPaysIBAN = new BindableCollection<Pair<string, string>>();
                if (!AfficherRIB)
                {
                    //List Pays
                    ListPaysIBAN = ReferentielRepository.Pays.GetAllSEPA()
                        .OrderBy(p => p.Libelle)
                        .ToBindableCollection(e => new Pair<string, string>(e.Code, e.Libelle));

                    // A tier without a usable IBAN gets the fallback code returned by
                    // DefinirCodePaysIbanSelectionne.
                    model.ContractantCodePaysSelectionne = DefinirCodePaysIbanSelectionne(model.ContractantIBAN);
                    model.CoContractantCodePaysSelectionne = DefinirCodePaysIbanSelectionne(model.CoContractantIBAN);
                    model.CautionCodePaysSelectionne = DefinirCodePaysIbanSelectionne(model.CautionIBAN);
                }
            }

            // When the combo shows, each non-empty typed BIC selects its bank, or AUTRE when the
            // code is not among the current banks. Empty ones keep the selection the defaults
            // above set.
            if (AfficherListBanquesCodeBIC)
            {
                IList<IBIC> listeBICDispo = ReferentielRepository.BIC.GetAllBanquesCourantes();

                if (!String.IsNullOrEmpty(model.ContractantCodeBICSaisi))
                {
                    DefinirSaisieBIC(listeBICDispo, model.ContractantCodeBICSaisi, x => model.ContractantCodeBICSelectionne = x);
                }

                if (!String.IsNullOrEmpty(model.CoContractantCodeBICSaisi))
                {
                    DefinirSaisieBIC(listeBICDispo, model.CoContractantCodeBICSaisi, x => model.CoContractantCodeBICSelectionne = x);
                }

                if (!String.IsNullOrEmpty(model.CautionCodeBICSaisi))
                {
                    DefinirSaisieBIC(listeBICDispo, model.CautionCodeBICSaisi, x => model.CautionCodeBICSelectionne = x);
                }
            }

            #endregion IBAN
        }

        /// <summary>
        /// Maps an IBAN to the Code of the SEPA country whose CodeIso equals the IBAN's first two
        /// characters, compared case-sensitively. For example, an IBAN beginning with "XY" returns
        /// the Code of the SEPA country with CodeIso "XY". A null, empty or one-character IBAN, or
        /// a prefix matching no SEPA country, returns 99000.
        /// </summary>
        private string DefinirCodePaysIbanSelectionne(string iban)
        {
            if (!String.IsNullOrEmpty(iban) && iban.Length >= 2 && ReferentielRepository.Pays.GetAllSEPA().Any(p => String.Equals(p.CodeIso, iban.Substring(0, 2))))
            {
                return ReferentielRepository.Pays.GetAllSEPA().First(p => String.Equals(p.CodeIso, iban.Substring(0, 2))).Code;
            }

            return "99000";
        }

        /// <summary>
        /// Sets one side of a BIC pair through setter; callers pass either typed-to-combo or
        /// combo-to-typed. A code present in listeBIC is looked up in ListBanquesCodeBIC, with
        /// AUTRE used when the matched entry's code is null. A code absent from listeBIC gives
        /// AUTRE. ListBanquesCodeBIC must already be filled.
        /// </summary>
        private void DefinirSaisieBIC(IList<IBIC> listeBIC, string codeBICSaisi, Action<string> setter)
        {
            if (listeBIC.Any(b => string.Equals(b.Code, codeBICSaisi)))
            {
                var codeBic = ListBanquesCodeBIC.FirstOrDefault(b => String.Equals(b.First, codeBICSaisi)).First ?? "AUTRE";
                setter.Invoke(codeBic);
            }
            else
            {
                var codeBic = "AUTRE";
                setter.Invoke(codeBic);
            }
        }

        /// <summary>
        /// Pairs each model property with its path in the request. The sequence is produced lazily,
        /// in the order listed: incomes and charges per tier, then the payer, then bank details per
        /// tier, then the mandate flags.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.LibelleCourtContractant, d => d.Contractant.LibelleCourt);
            yield return MapProperty(m => m.MontantRevenuContractant, d => d.Contractant.Revenus.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuContractant, d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuConjointContractant, d => d.Contractant.RevenusConjoint.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuConjointContractant, d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuAutreContractant, d => d.Contractant.RevenusAutre.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuAutreContractant, d => d.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantChargeCreditContractant, d => d.Contractant.MontantMensuelChargeCredit);
            yield return MapProperty(m => m.MontantChargeImmobiliereContractant, d => d.Contractant.MontantMensuelChargeImmobiliere);
            yield return MapProperty(m => m.MontantChargeAutreContractant, d => d.Contractant.MontantMensuelChargeAutre);

            yield return MapProperty(m => m.LibelleCourtCoContractant, d => d.CoContractant.LibelleCourt);
            yield return MapProperty(m => m.MontantRevenuCoContractant, d => d.CoContractant.Revenus.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuCoContractant, d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuAutreCoContractant, d => d.CoContractant.RevenusAutre.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuAutreCoContractant, d => d.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuConjointCoContractant, d => d.CoContractant.RevenusConjoint.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuConjointCoContractant, d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantChargeCreditCocontractant, d => d.CoContractant.MontantMensuelChargeCredit);
            yield return MapProperty(m => m.MontantChargeImmobiliereCoContractant, d => d.CoContractant.MontantMensuelChargeImmobiliere);
            yield return MapProperty(m => m.MontantChargeAutreCocontractant, d => d.CoContractant.MontantMensuelChargeAutre);

            yield return MapProperty(m => m.LibelleCourtCaution, d => d.Caution.LibelleCourt);
            yield return MapProperty(m => m.MontantRevenuCaution, d => d.Caution.Revenus.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuCaution, d => d.Caution.Revenus.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuAutreCaution, d => d.Caution.RevenusAutre.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuAutreCaution, d => d.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantRevenuConjointCaution, d => d.Caution.RevenusConjoint.MontantMensuel);
            yield return MapProperty(m => m.NombreMoisRevenuConjointCaution, d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel);
            yield return MapProperty(m => m.MontantChargeCreditCaution, d => d.Caution.MontantMensuelChargeCredit);
            yield return MapProperty(m => m.MontantChargeImmobiliereCaution, d => d.Caution.MontantMensuelChargeImmobiliere);
            yield return MapProperty(m => m.MontantChargeAutreCaution, d => d.Caution.MontantMensuelChargeAutre);

            // The payer is mapped through its Code, so the model holds a role code like the keys
            // of ListTiersPayeur.
            yield return MapProperty(m => m.TiersPayeur, d => d.Tarif.TiersPayeur.Code);
            yield return MapProperty(m => m.AutreTiersPayeur, d => d.Tarif.AutreTiersPayeur);

            yield return MapProperty(m => m.ContractantTitulaireCompte, d => d.Contractant.CoordonneesBancaires.Titulaire);
            yield return MapProperty(m => m.ContractantCodeBanque, d => d.Contractant.CoordonneesBancaires.CodeBanque.Code);
            yield return MapProperty(m => m.ContractantCodeGuichet, d => d.Contractant.CoordonneesBancaires.CodeGuichet);
            yield return MapProperty(m => m.ContractantCompte, d => d.Contractant.CoordonneesBancaires.NumeroCompte);
            yield return MapProperty(m => m.ContractantCleRib, d => d.Contractant.CoordonneesBancaires.CleRIB);
            yield return MapProperty(m => m.ContractantACetteBanqueDepuis, d => d.Contractant.CoordonneesBancaires.DansCetteBanqueDepuis);
            yield return MapProperty(m => m.ContractantBanqueNom, d => d.Contractant.CoordonneesBancaires.Banque.Libelle);
            yield return MapProperty(m => m.ContractantBanqueAdresse1, d => d.Contractant.CoordonneesBancaires.Banque.Adresse1);
            yield return MapProperty(m => m.ContractantBanqueAdresse2, d => d.Contractant.CoordonneesBancaires.Banque.Adresse2);
            yield return MapProperty(m => m.ContractantBanqueCodePostal, d => d.Contractant.CoordonneesBancaires.Banque.CodePostal);
            yield return MapProperty(m => m.ContractantBanqueNumeroRue, d => d.Contractant.CoordonneesBancaires.Banque.NumeroRue);
            yield return MapProperty(m => m.ContractantBanqueVille, d => d.Contractant.CoordonneesBancaires.Banque.Ville);
            // The typed BIC is bound to the request's Bic.Code. OnModelPropertyChanged also
            // reports BIC values directly through NotifyPropertyChange.
            yield return MapProperty(m => m.ContractantCodeBICSaisi, d => d.Contractant.CoordonneesBancaires.Bic.Code);
            yield return MapProperty(m => m.ContractantNomBanqueBIC, d => d.Contractant.CoordonneesBancaires.Bic.Libelle);
            yield return MapProperty(m => m.ContractantIBAN, d => d.Contractant.CoordonneesBancaires.Iban);

            yield return MapProperty(m => m.CoContractantTitulaireCompte, d => d.CoContractant.CoordonneesBancaires.Titulaire);
            yield return MapProperty(m => m.CoContractantCodeBanque, d => d.CoContractant.CoordonneesBancaires.CodeBanque.Code);
            yield return MapProperty(m => m.CoContractantCodeGuichet, d => d.CoContractant.CoordonneesBancaires.CodeGuichet);
            yield return MapProperty(m => m.CoContractantCompte, d => d.CoContractant.CoordonneesBancaires.NumeroCompte);
            yield return MapProperty(m => m.CoContractantCleRib, d => d.CoContractant.CoordonneesBancaires.CleRIB);
            yield return MapProperty(m => m.CoContractantACetteBanqueDepuis, d => d.CoContractant.CoordonneesBancaires.DansCetteBanqueDepuis);
            yield return MapProperty(m => m.CoContractantBanqueNom, d => d.CoContractant.CoordonneesBancaires.Banque.Libelle);
            yield return MapProperty(m => m.CoContractantBanqueAdresse1, d => d.CoContractant.CoordonneesBancaires.Banque.Adresse1);
            yield return MapProperty(m => m.CoContractantBanqueAdresse2, d => d.CoContractant.CoordonneesBancaires.Banque.Adresse2);
            yield return MapProperty(m => m.CoContractantBanqueCodePostal, d => d.CoContractant.CoordonneesBancaires.Banque.CodePostal);
            yield return MapProperty(m => m.CoContractantBanqueNumeroRue, d => d.CoContractant.CoordonneesBancaires.Banque.NumeroRue);
            yield return MapProperty(m => m.CoContractantBanqueVille, d => d.CoContractant.CoordonneesBancaires.Banque.Ville);
            yield return MapProperty(m => m.CoContractantCodeBICSaisi, d => d.CoContractant.CoordonneesBancaires.Bic.Code);
            yield return MapProperty(m => m.CoContractantNomBanqueBIC, d => d.CoContractant.CoordonneesBancaires.Bic.Libelle);
            yield return MapProperty(m => m.CoContractantIBAN, d => d.CoContractant.CoordonneesBancaires.Iban);

            yield return MapProperty(m => m.CautionTitulaireCompte, d => d.Caution.CoordonneesBancaires.Titulaire);
            yield return MapProperty(m => m.CautionCodeBanque, d => d.Caution.CoordonneesBancaires.CodeBanque.Code);
            yield return MapProperty(m => m.CautionCodeGuichet, d => d.Caution.CoordonneesBancaires.CodeGuichet);
            yield return MapProperty(m => m.CautionCompte, d => d.Caution.CoordonneesBancaires.NumeroCompte);
            yield return MapProperty(m => m.CautionCleRib, d => d.Caution.CoordonneesBancaires.CleRIB);
            yield return MapProperty(m => m.CautionACetteBanqueDepuis, d => d.Caution.CoordonneesBancaires.DansCetteBanqueDepuis);
            yield return MapProperty(m => m.CautionBanqueNom, d => d.Caution.CoordonneesBancaires.Banque.Libelle);
            yield return MapProperty(m => m.CautionBanqueAdresse1, d => d.Caution.CoordonneesBancaires.Banque.Adresse1);
            yield return MapProperty(m => m.CautionBanqueAdresse2, d => d.Caution.CoordonneesBancaires.Banque.Adresse2);
            yield return MapProperty(m => m.CautionBanqueCodePostal, d => d.Caution.CoordonneesBancaires.Banque.CodePostal);
            yield return MapProperty(m => m.CautionBanqueNumeroRue, d => d.Caution.CoordonneesBancaires.Banque.NumeroRue);
            yield return MapProperty(m => m.CautionBanqueVille, d => d.Caution.CoordonneesBancaires.Banque.Ville);
            yield return MapProperty(m => m.CautionCodeBICSaisi, d => d.Caution.CoordonneesBancaires.Bic.Code);
            yield return MapProperty(m => m.CautionNomBanqueBIC, d => d.Caution.CoordonneesBancaires.Bic.Libelle);
            yield return MapProperty(m => m.CautionIBAN, d => d.Caution.CoordonneesBancaires.Iban);

            // These flags feed the mandate warnings posted by OnModelPropertyChanged.
            yield return MapProperty(m => m.TiersPayeurPourMandatAChange, d => d.TiersPayeurPourMandatAChange);
            yield return MapProperty(m => m.IbanPourMandatAChange, d => d.IbanPourMandatAChange);
            yield return MapProperty(m => m.InformationsBancairesInvalides, d => d.InformationsBancairesInvalides);
        }

        private void ValiderBancaire(List<string> erreursIsEditing, IRoleTiers roleTiers, string codeBICSaisi, string iban)
        {
            if (!_telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi && string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI") &&
                !string.IsNullOrEmpty(codeBICSaisi) && !string.IsNullOrEmpty(iban))
            {
                List<string> listeBanques = new List<string>();

                GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(roleTiers, out listeBanques);
                if (listeBanques != null)
                {
                    erreursIsEditing.AddRange(listeBanques);
                }
            }
        }

        /// <summary>
        /// Runs the bank-data control with a null role and appends whatever messages come back.
        /// Only a non-null out list matters here; the boolean result is not read. Runs only outside
        /// disconnected mode and when StopRIB is "OUI".
        /// </summary>
        private void ValiderBancaire(List<string> erreursIsEditing)
        {
            if (!_telefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi && string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI"))
            {
                List<string> listeBanques = new List<string>();
                // The out list replaces listeBanques, so its initial empty instance is discarded.
                GestionnaireAffaireEnCours.DemandeControleDonneesBancaires(null, out listeBanques);
                if (listeBanques != null)
                {
                    erreursIsEditing.AddRange(listeBanques);
                }
            }
        }
    }
}
