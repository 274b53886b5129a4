/*
 * Binds the co-contractant of a demande to the screen model Tiers14Model. The view model is
 * registered as a transient component and adds no state or logic of its own. It plugs into
 * TiersViewModelBase through overrides: the validator screen type, two flags enabling both tiers
 * sections, the extraction of the co-contractant and its reference data from a demande, and an
 * ordered list of property mappings. Each mapping pairs a model property with a path on the
 * demande, sometimes with a converting lambda.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
    /// <summary>
    /// Classe ViewModel pour l'écran <see cref="Tiers14ViewModel"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class Tiers14ViewModel : TiersViewModelBase<Tiers14Model>
    {
        /// <summary>
        /// Every dependency is passed unchanged to the base class, so the constructor signature
        /// must stay aligned with TiersViewModelBase when that constructor changes.
        /// </summary>
        public Tiers14ViewModel(
            ITelefiGlobalContext telefiGlobalContext, 
            ITelefiGeneralRescueProvider generalRescueProvider, 
            IReferentielRepository referentielRepository, 
            IShellViewModel shellviewModel, 
            MontageDossierContext montageDossierContext, 
            ConverterServices converterServices, 
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, 
            IApplicationDateTime applicationDateTime) 
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown, applicationDateTime)
        {
        }

        /// <summary>
        /// Selects the Tiers14 entry of EcranValidateurType, which ties this screen to its own
        /// validator configuration rather than to the one of another tiers screen.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers14;
        /// <summary>
        /// Both part flags are true, so neither the first nor the second part of the tiers data is
        /// excluded for the co-contractant.
        /// </summary>
        protected override bool GereTiersPartie1 => true;
        protected override bool GereTiersPartie2 => true;

        /// <summary>
        /// Both out values come from the same demande: the tiers is its CoContractant, and the
        /// reference data is ReferentielCoContractant under ReferentielDemande. A null demande or a
        /// null ReferentielDemande makes the member access throw a NullReferenceException.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
        {
            tiers = demande.CoContractant;
            referentielTiers = demande.ReferentielDemande.ReferentielCoContractant;
        }

        /// <summary>
        /// Mappings are produced lazily with yield return, so a new sequence is built on each
        /// enumeration. Order follows the screen layout: identity, company data, address and
        /// situation, employer, then the dirigeant block.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // The third lambda ignores its argument and returns true. TypeTiersCodeModifiable is
            // therefore tied to EstContractantPartage but receives true whatever that flag holds.
            yield return MapProperty(m => m.TypeTiersCodeModifiable, d => d.EstContractantPartage, v=>true);
            // Reference-data fields map to the Code of the nested object, for example
            // RoleTiers.Code, rather than to the object itself. The model only holds codes.
            yield return MapProperty(m => m.RoleTiersCode, d => d.CoContractant.RoleTiers.Code);
            yield return MapProperty(m => m.TypeTiersCode, d => d.CoContractant.TypeContractant.Code);
            yield return MapProperty(m => m.CiviliteCode, d => d.CoContractant.Civilite.Code);
            yield return MapProperty(m => m.Nom, d => d.CoContractant.Nom);
            yield return MapProperty(m => m.NomJF, d => d.CoContractant.NomJeuneFille);
            yield return MapProperty(m => m.Prenom, d => d.CoContractant.Prenom);
            // Birth place is split into country code, city code and free-text city, so both a city
            // picked from reference data and a city typed by hand can be carried.
            yield return MapProperty(m => m.DateNaissance, d => d.CoContractant.DateNaissance);
            yield return MapProperty(m => m.PaysNaissanceCode, d => d.CoContractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.VilleNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.VilleNaissanceSaisie, d => d.CoContractant.LieuNaissance.VilleSaisie);
            yield return MapProperty(m => m.PaysNationaliteCode, d => d.CoContractant.PaysNationalite.Code);

            // Company fields (SIREN, APE code, legal form, capital, RCS city) map onto the same
            // CoContractant object as the personal fields above, so one tiers instance holds both
            // kinds of data.
            yield return MapProperty(m => m.SIRENCode, d => d.CoContractant.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.CoContractant.SIRENComplement);
            yield return MapProperty(m => m.CodeAPECode, d => d.CoContractant.CodeApe.Code);
            yield return MapProperty(m => m.RaisonSociale, d => d.CoContractant.RaisonSociale);
            yield return MapProperty(m => m.FormeJuridiqueCode, d => d.CoContractant.FormeJuridique.Code);
            yield return MapProperty(m => m.DateCreationEntreprise, d => d.CoContractant.DateCreationEntreprise);
            yield return MapProperty(m => m.VilleRCSCode, d => d.CoContractant.VilleRCS.Code);
            yield return MapProperty(m => m.NombreEmploye, d => d.CoContractant.NbEmploye);
            // MontantCapital is the only mapping here that goes through ConverterServices. It is
            // turned into a string by DoubleToString with 3 as its second argument before it
            // reaches the model.
            yield return MapProperty(m => m.MontantCapital, d => d.CoContractant.MontantCapital, o => ConverterServices.DoubleToString(o, 3));
            // The postal address keeps both a city code and free-text postal code and city, like
            // the birth place, plus a separate country of fiscal residence.
            yield return MapProperty(m => m.AdresseNumeroRue, d => d.CoContractant.Adresse.NumeroRue);
            yield return MapProperty(m => m.AdresseAdresse1, d => d.CoContractant.Adresse.Adresse1);
            yield return MapProperty(m => m.AdresseComplementAdresse, d => d.CoContractant.Adresse.ComplementAdresse);
            yield return MapProperty(m => m.AdresseVilleCode, d => d.CoContractant.Adresse.Ville.Code);
            yield return MapProperty(m => m.AdresseCodePostalSaisi, d => d.CoContractant.Adresse.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseVilleSaisie, d => d.CoContractant.Adresse.VilleSaisie);
            yield return MapProperty(m => m.AdressePaysCode, d => d.CoContractant.Adresse.Pays.Code);
            yield return MapProperty(m => m.AdressePaysResidenceFiscaleCode, d => d.CoContractant.Adresse.PaysResidenceFiscale.Code);    
            yield return MapProperty(m => m.SituationImmobiliereCode, d => d.CoContractant.SituationImmobiliere.Code);
            yield return MapProperty(m => m.DateSituationImmo, d => d.CoContractant.DateSituationImmobiliere);
            yield return MapProperty(m => m.EMail, d => d.CoContractant.AdresseEmail);
            yield return MapProperty(m => m.TelMobile, d => d.CoContractant.TelPortable);
            yield return MapProperty(m => m.TelFix, d => d.CoContractant.TelFixe);
            yield return MapProperty(m => m.SituationFamilialeCode, d => d.CoContractant.SituationFamiliale.Code);
            yield return MapProperty(m => m.NombreEnfantACharge, d => d.CoContractant.NbEnfantACharge);
            yield return MapProperty(m => m.ContratTravailCode, d => d.CoContractant.ContratTravail.Code);
            yield return MapProperty(m => m.SecteurActiviteCode, d => d.CoContractant.SecteurActivite.Code);
            yield return MapProperty(m => m.ProfessionCode, d => d.CoContractant.Profession.Code);
            yield return MapProperty(m => m.DateActivite, d => d.CoContractant.DateDebutSituationPro);
            yield return MapProperty(m => m.AnneesAnciennete, d => d.CoContractant.AnneeAnciennete);
            yield return MapProperty(m => m.MoisAnciennete, d => d.CoContractant.MoisAnciennete);

            // The employer name and professional address come from fields of the co-contractant
            // itself, not from a separate employer object.
            yield return MapProperty(m => m.RaisonSocialeEmployeur, d => d.CoContractant.RaisonSocialeEmployeur);
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue, d => d.CoContractant.AdresseProfessionnelle.NumeroRue);
            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1, d => d.CoContractant.AdresseProfessionnelle.Adresse1);
            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.CoContractant.AdresseProfessionnelle.ComplementAdresse);
            yield return MapProperty(m => m.AdresseProfessionnellePaysCode, d => d.CoContractant.AdresseProfessionnelle.Pays.Code);
            // AdresseProfessionnelleCodePostalCode and AdresseProfessionnelleVilleCode both read
            // AdresseProfessionnelle.Ville.Code, so one city selection feeds the postal-code and
            // city fields of the model.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode, d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi, d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode, d => d.CoContractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie, d => d.CoContractant.AdresseProfessionnelle.VilleSaisie);

            // PaysImmatriculation is mapped on its own, outside the address and identity groups.
            yield return MapProperty(m => m.PaysImmatriculationCode, d => d.CoContractant.PaysImmatriculation.Code);

            // The dirigeant fields reuse the co-contractant's own civility, names, birth data and
            // nationality, the same sources as the identity mappings above. The dirigeant block
            // therefore always shows the co-contractant's data.
            yield return MapProperty(m => m.DirigeantCiviliteCode, d => d.CoContractant.Civilite.Code);
            yield return MapProperty(m => m.DirigeantNom, d => d.CoContractant.Nom);
            yield return MapProperty(m => m.DirigeantNomJF, d => d.CoContractant.NomJeuneFille);
            yield return MapProperty(m => m.DirigeantPrenom, d => d.CoContractant.Prenom);
            yield return MapProperty(m => m.DirigeantDateNaissance, d => d.CoContractant.DateNaissance);
            yield return MapProperty(m => m.DirigeantVilleNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantVilleNaissanceSaisie, d => d.CoContractant.LieuNaissance.VilleSaisie);
            // DirigeantCodePostalNaissanceCode reads LieuNaissance.Ville.Code, the same source as
            // DirigeantVilleNaissanceCode. The typed postal code comes separately from
            // CodePostalSaisi.
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceSaisi, d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            yield return MapProperty(m => m.DirigeantPaysNaissanceCode, d => d.CoContractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.DirigeantPaysNationaliteCode, d => d.CoContractant.PaysNationalite.Code);
            // EstDirigeant is the only dirigeant-block entry with its own source field on the
            // co-contractant, rather than a reused identity field.
            yield return MapProperty(m => m.EstDirigeant, d => d.CoContractant.EstDirigeant);

        }
    }
}
