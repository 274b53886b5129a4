/*
 * Defines the Tiers07 guarantor screen and the checker that decides when it appears in the screen
 * sequence. Going forward, the checker applies the same rule as for Tiers06. Going back, it also
 * requires the Tiers06 screen to have been validated. The view model relies on TiersViewModelBase
 * and handles only the second part of the third-party data. It points the base at the demand's
 * guarantor and that guarantor's referential, and it lists property mappings that pair each model
 * field with a path into Demande.Caution.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Caution;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    /// <summary>
    /// Singleton checker whose two overrides tell the base whether Tiers07ViewModel is opened as
    /// the next or the previous screen.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implementation)]
    public class Tiers07Checker : MontageDossierCherckerBase<Tiers07ViewModel>
    {
        public Tiers07Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext) : base(serviceLocator, montageDossierContext)
        {
        }

        /// <summary>
        /// Moving forward: false when the unified screen may be used, otherwise true exactly when
        /// the guarantor is active. No validation of an earlier screen is checked in this
        /// direction.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.Caution.EstActive;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            // Going back into this screen is refused until the Tiers06 screen is validated, so an
            // active guarantor alone is not enough. This check runs after the unified-screen test
            // and before the EstActive test.
            if (!gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers06))
            {
                return false;
            }

            return gestionnaireAffaire.Demande.Caution.EstActive;
        }
    }
    
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implementation)]
    public class Tiers07ViewModel : TiersViewModelBase<Tiers07Model>
    {
        public Tiers07ViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, IApplicationDateTime applicationDateTime) : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown, applicationDateTime)
        {
        }

        /// <summary>
        /// Key under which this screen is known to the validation service; the checker's Tiers06
        /// test uses the same EcranValidateurType values.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers07;
        /// <summary>
        /// The screen declares that it handles part 2 of the third-party data and not part 1; these
        /// flags are overridden for the base class to read.
        /// </summary>
        protected override bool GereTiersPartie1 => false;
        protected override bool GereTiersPartie2 => true;

        /// <summary>
        /// Points the shared base logic at the guarantor: the tiers is demande.Caution, and its
        /// referential is ReferentielDemande.ReferentielCaution.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
        {
            tiers = demande.Caution;
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
        }

        /// <summary>
        /// Built lazily with yield return, so each enumeration creates the mappings again. Each
        /// pair links a Tiers07Model property to a path rooted at the demand's Caution.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue, d => d.Caution.AdresseProfessionnelle.NumeroRue);
            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1, d => d.Caution.AdresseProfessionnelle.Adresse1);
            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.Caution.AdresseProfessionnelle.ComplementAdresse);
            yield return MapProperty(m => m.AdresseProfessionnellePaysCode, d => d.Caution.AdresseProfessionnelle.Pays.Code);
            // Both the postal-code and the town code fields map to
            // AdresseProfessionnelle.Ville.Code, so a single town code backs both. CodePostalSaisi
            // and VilleSaisie are mapped separately just below.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode, d => d.Caution.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode, d => d.Caution.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi, d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie, d => d.Caution.AdresseProfessionnelle.VilleSaisie);

            yield return MapProperty(m => m.ContratTravailCode, d => d.Caution.ContratTravail.Code);
            // Model and demand names differ here: DateActivite is stored as the guarantor's
            // DateDebutSituationPro, and the seniority fields map to AnneeAnciennete and
            // MoisAnciennete.
            yield return MapProperty(m => m.DateActivite, d => d.Caution.DateDebutSituationPro);
            yield return MapProperty(m => m.AnneesAnciennete, d => d.Caution.AnneeAnciennete);
            yield return MapProperty(m => m.MoisAnciennete, d => d.Caution.MoisAnciennete);
            yield return MapProperty(m => m.ProfessionCode, d => d.Caution.Profession.Code);
            yield return MapProperty(m => m.RaisonSocialeEmployeur, d => d.Caution.RaisonSocialeEmployeur);
            yield return MapProperty(m => m.SecteurActiviteCode, d => d.Caution.SecteurActivite.Code);
            yield return MapProperty(m => m.SIRENCode, d => d.Caution.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.Caution.SIRENComplement);

            // The birth fields follow the same pattern as the professional address.
            // VilleNaissanceCode and CodePostalNaissanceCode both map to LieuNaissance.Ville.Code,
            // while the Saisi and Saisie values have their own mappings.
            yield return MapProperty(m => m.TypeTiersCode, d => d.Caution.TypeContractant.Code);
            yield return MapProperty(m => m.VilleNaissanceCode, d => d.Caution.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.VilleNaissanceSaisie, d => d.Caution.LieuNaissance.VilleSaisie);
            yield return MapProperty(m => m.SituationFamilialeCode, d => d.Caution.SituationFamiliale.Code);
            yield return MapProperty(m => m.SituationImmobiliereCode, d => d.Caution.SituationImmobiliere.Code);
            yield return MapProperty(m => m.PaysNaissanceCode, d => d.Caution.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.PaysNationaliteCode, d => d.Caution.PaysNationalite.Code);
            yield return MapProperty(m => m.NombreEnfantACharge, d => d.Caution.NbEnfantACharge);
            yield return MapProperty(m => m.DateNaissance, d => d.Caution.DateNaissance);
            yield return MapProperty(m => m.DateSituationImmo, d => d.Caution.DateSituationImmobiliere);
            yield return MapProperty(m => m.CodePostalNaissanceCode, d => d.Caution.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.CodePostalNaissanceSaisi, d => d.Caution.LieuNaissance.CodePostalSaisi);

            // TelFix is stored in the guarantor's TelephoneProfessionnel, and EstDirigeant maps to
            // the property of the same name.
            yield return MapProperty(m => m.TelFix, d => d.Caution.TelephoneProfessionnel);
            yield return MapProperty(m => m.EstDirigeant, d => d.Caution.EstDirigeant);
        }
    }
}
