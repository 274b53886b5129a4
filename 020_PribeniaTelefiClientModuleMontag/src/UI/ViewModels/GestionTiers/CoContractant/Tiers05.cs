/*
 * Defines the Tiers05 co-contractant screen as two types: a checker that decides when its view
 * model takes part in navigation, and the view model that binds the co-contractant's professional,
 * address, birth and family data. The checker skips the screen when the unified tiers screen is
 * usable, and otherwise requires an active co-contractant. Going back also requires Tiers04 to be
 * validated. The view model tells its base class which validation screen it stands for and which
 * part of the tiers it manages. It supplies the co-contractant and its referential entry, and
 * lists the model-to-demande property pairs the base class works with.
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
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None)]
    public class Tiers05Checker : MontageDossierCherckerBase<Tiers05ViewModel>
    {
        public Tiers05Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext) {}

        /// <summary>
        /// Same rule as Tiers04Checker's forward case: skipped when the unified screen is usable,
        /// otherwise shown only for an active co-contractant.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.CoContractant.EstActive;
        }

        /// <summary>
        /// Going back adds one condition between the two used going forward. The order matters only
        /// for readability, since every condition must pass for the screen to open.
        /// </summary>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            // Going back lands here only if the Tiers04 screen has been validated. If Tiers04 is
            // not yet valid, this screen is skipped even for an active co-contractant.
            if (!gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers04))
            {
                return false;
            }

            return gestionnaireAffaire.Demande.CoContractant.EstActive;
        }
    }

    /// <summary>
    /// Tiers05 handles only the second part of the co-contractant's tiers data. Its base class uses
    /// the overrides below to know which validation screen, which tiers object and which fields
    /// this screen covers.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None)]
    public class Tiers05ViewModel : TiersViewModelBase<Tiers05Model>
    {
        public Tiers05ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IApplicationDateTime applicationDateTime) :
            base(telefiGlobalContext,
                 generalRescueProvider,
                 referentielRepository,
                 shellviewModel,
                 montageDossierContext,
                 converterServices,
                 montageDossierViewModelCustomShutdown,
                 applicationDateTime)
        {
        }

        /// <summary>
        /// Identifies this screen to the validation service. Tiers05Checker's backward rule queries
        /// the same service, but for Tiers04.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers05;
        /// <summary>
        /// These two flags tell the base class that this screen covers part 2 of the tiers and not
        /// part 1.
        /// </summary>
        protected override bool                GereTiersPartie1    => false;
        protected override bool                GereTiersPartie2    => true;

        /// <summary>
        /// Gives the base class the tiers object this screen edits, and its referential entry. Both
        /// come from the same demande.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande           demande,
                                                               out ITiers         tiers,
                                                               out IReferentielTiers referentielTiers)
        {
            // The co-contractant is selected here rather than another tiers of the demande. Its
            // referential entry is taken from ReferentielDemande so that both outputs refer to the
            // same person.
            tiers              = demande.CoContractant;
            referentielTiers   = demande.ReferentielDemande.ReferentielCoContractant;
        }

        /// <summary>
        /// Each entry pairs a Tiers05Model property with a path into the demande's co-contractant.
        /// The entries are yielded lazily, one per call to MoveNext, in the order listed.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue,         d => d.CoContractant.AdresseProfessionnelle.NumeroRue);
            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1,          d => d.CoContractant.AdresseProfessionnelle.Adresse1);
            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.CoContractant.AdresseProfessionnelle.ComplementAdresse);
            yield return MapProperty(m => m.AdresseProfessionnellePaysCode,          d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
            // The postal-code field and the city field on the next line are both paired with
            // AdresseProfessionnelle.Ville.Code. A single city entry therefore backs both
            // selections. The typed-in values are kept separately, in CodePostalSaisi and
            // VilleSaisie.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode,    d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode,         d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi,   d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie,       d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);
            yield return MapProperty(m => m.ContratTravailCode,                      d => d.CoContractant.ContratTravail.Code);
            // The model's DateActivite is paired with the co-contractant's DateDebutSituationPro,
            // so the two properties have different names on each side.
            yield return MapProperty(m => m.DateActivite,                            d => d.CoContractant.DateDebutSituationPro);
            yield return MapProperty(m => m.AnneesAnciennete,                        d => d.CoContractant.AnneeAnciennete);
            yield return MapProperty(m => m.MoisAnciennete,                          d => d.CoContractant.MoisAnciennete);
            yield return MapProperty(m => m.ProfessionCode,                          d => d.CoContractant.Profession.Code);
            yield return MapProperty(m => m.RaisonSocialeEmployeur,                  d => d.CoContractant.RaisonSocialeEmployeur);
            yield return MapProperty(m => m.SecteurActiviteCode,                     d => d.CoContractant.SecteurActivite.Code);
            yield return MapProperty(m => m.SIRENCode,                               d => d.CoContractant.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement,                         d => d.CoContractant.SIRENComplement);
            yield return MapProperty(m => m.TypeTiersCode,                           d => d.CoContractant.TypeContractant.Code);
            // The birthplace city, postal code and country are read through LieuNaissance. This
            // follows the same split as the professional address: codes come from Ville and Pays,
            // and typed-in text comes from the ...Saisi and ...Saisie properties.
            yield return MapProperty(m => m.VilleNaissanceCode,                      d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.VilleNaissanceSaisie,                    d => d.CoContractant.LieuNaissance.VilleSaisie);
            yield return MapProperty(m => m.SituationFamilialeCode,                  d => d.CoContractant.SituationFamiliale.Code);
            yield return MapProperty(m => m.SituationImmobiliereCode,                d => d.CoContractant.SituationImmobiliere.Code);
            yield return MapProperty(m => m.PaysNaissanceCode,                       d => d.CoContractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.PaysNationaliteCode,                     d => d.CoContractant.PaysNationalite.Code);
            yield return MapProperty(m => m.NombreEnfantACharge,                     d => d.CoContractant.NbEnfantACharge);
            yield return MapProperty(m => m.DateNaissance,                           d => d.CoContractant.DateNaissance);
            yield return MapProperty(m => m.DateSituationImmo,                       d => d.CoContractant.DateSituationImmobiliere);
            // Like the professional address, the birth postal-code field is paired with
            // LieuNaissance.Ville.Code, the same path used by VilleNaissanceCode.
            yield return MapProperty(m => m.CodePostalNaissanceCode,                 d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.CodePostalNaissanceSaisi,                d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            // The model's TelFix is paired with the co-contractant's TelephoneProfessionnel.
            yield return MapProperty(m => m.TelFix,                                  d => d.CoContractant.TelephoneProfessionnel);
            yield return MapProperty(m => m.EstDirigeant,                            d => d.CoContractant.EstDirigeant);
        }
    }
}
