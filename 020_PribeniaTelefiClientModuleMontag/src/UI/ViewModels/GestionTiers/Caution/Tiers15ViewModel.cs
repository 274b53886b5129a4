/*
 * Backs the Tiers15 screen by specialising TiersViewModelBase for Tiers15Model, and it is
 * registered with a transient life cycle. It forwards every constructor dependency to the base
 * unchanged and supplies only screen-specific answers. Those answers are the Tiers15 validator
 * screen type, both tiers parts switched on, the tiers and referential pair taken from the
 * demand's Caution, and an ordered list of property mappings. Most mappings tie a model property
 * to a path under Caution, while the Dirigeant fields read the demand's CoContractant instead. The
 * class holds no state of its own, so shared data lives in the base and the injected contexts.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Caution;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Registered)]
    public class Tiers15ViewModel : TiersViewModelBase<Tiers15Model>
    {
        /// <summary>
        /// Adds nothing to construction: the eight dependencies go to the base in the same order,
        /// so a change to the base constructor signature must be mirrored here.
        /// </summary>
        public Tiers15ViewModel(ITelefiGlobalContext telefiGlobalContext
            , ITelefiGeneralRescueProvider generalRescueProvider
            , IReferentielRepository referentielRepository
            , IShellViewModel shellviewModel
            , MontageDossierContext montageDossierContext
            , ConverterServices converterServices
            , MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown
            , IApplicationDateTime applicationDateTime) : base(telefiGlobalContext,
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
        /// Overrides the base value with the Tiers15 member; no other validation-related value is
        /// chosen in this class.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get
            {
                return EcranValidateurType.Tiers15;
            }
        }

        /// <summary>
        /// Both GereTiersPartie1 and GereTiersPartie2 are fixed to true, whatever the demand or
        /// model state.
        /// </summary>
        protected override bool GereTiersPartie1
        {
            get { return true; }
        }
        protected override bool GereTiersPartie2
        {
            get { return true; }
        }

        /// <summary>
        /// Both out values come from the same demand: the tiers is demande.Caution and the
        /// referential is ReferentielDemande.ReferentielCaution. demande and its ReferentielDemande
        /// must be non-null, or the member access throws NullReferenceException; a null Caution or
        /// ReferentielCaution is simply passed out as is.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
        {
            tiers = demande.Caution;
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
        }

        /// <summary>
        /// Built lazily with yield return, so nothing runs until a caller iterates, each
        /// enumeration calls MapProperty again, and entries come out in the order written. The
        /// first lambda selects the Tiers15Model property and the second the source path on the
        /// demand.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // This entry passes a third delegate that ignores its input and returns true, so the
            // value it produces for TypeTiersCodeModifiable is true whatever EstContractantPartage
            // holds. Unlike the other entries, its source sits on the demand itself, not under
            // Caution or CoContractant.
            yield return MapProperty(m => m.TypeTiersCodeModifiable, d => d.EstContractantPartage, v => true);
            yield return MapProperty(m => m.RoleTiersCode, d => d.Caution.RoleTiers.Code);
            yield return MapProperty(m => m.TypeTiersCode, d => d.Caution.TypeContractant.Code);

            //Partie1
            yield return MapProperty(m => m.CiviliteCode, d =>d.Caution.Civilite.Code);
            yield return MapProperty(m => m.Nom, d => d.Caution.Nom);
            yield return MapProperty(m => m.NomJF, d => d.Caution.NomJeuneFille);
            yield return MapProperty(m => m.Prenom, d => d.Caution.Prenom);
            yield return MapProperty(m => m.DateNaissance, d => d.Caution.DateNaissance);
            yield return MapProperty(m => m.PaysNaissanceCode, d => d.Caution.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.VilleNaissanceCode, d => d.Caution.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.VilleNaissanceSaisie, d => d.Caution.LieuNaissance.VilleSaisie);
            yield return MapProperty(m => m.PaysNationaliteCode, d => d.Caution.PaysNationalite.Code);

            //Cadre Entreprise
            yield return MapProperty(m => m.SIRENCode, d => d.Caution.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.Caution.SIRENComplement);
            yield return MapProperty(m => m.CodeAPECode, d => d.Caution.CodeApe.Code);
            yield return MapProperty(m => m.RaisonSociale, d => d.Caution.RaisonSociale);
            yield return MapProperty(m => m.FormeJuridiqueCode, d => d.Caution.FormeJuridique.Code);
            yield return MapProperty(m => m.DateCreationEntreprise, d => d.Caution.DateCreationEntreprise);
            yield return MapProperty(m => m.VilleRCSCode, d => d.Caution.VilleRCS.Code);
            yield return MapProperty(m => m.NombreEmploye, d => d.Caution.NbEmploye);
            // MontantCapital is the only Caution field given a third delegate: the value goes
            // through ConverterServices.DoubleToString together with 3, producing a string from
            // the double instead of passing the double through.
            yield return MapProperty(m => m.MontantCapital, d => d.Caution.MontantCapital, o => ConverterServices.DoubleToString(o, 3));
            yield return MapProperty(m => m.AdresseNumeroRue, d => d.Caution.Adresse.NumeroRue);
            yield return MapProperty(m => m.AdresseAdresse1, d => d.Caution.Adresse.Adresse1);
            yield return MapProperty(m => m.AdresseComplementAdresse, d => d.Caution.Adresse.ComplementAdresse);
            yield return MapProperty(m => m.AdresseVilleCode, d => d.Caution.Adresse.Ville.Code);
            yield return MapProperty(m => m.AdresseCodePostalSaisi, d => d.Caution.Adresse.CodePostalSaisi); 
            yield return MapProperty(m => m.AdresseVilleSaisie, d => d.Caution.Adresse.VilleSaisie);
            yield return MapProperty(m => m.AdressePaysCode, d => d.Caution.Adresse.Pays.Code);
            yield return MapProperty(m => m.SituationImmobiliereCode, d => d.Caution.SituationImmobiliere.Code);
            yield return MapProperty(m => m.DateSituationImmo, d => d.Caution.DateSituationImmobiliere);
            yield return MapProperty(m => m.EMail, d => d.Caution.AdresseEmail);
            yield return MapProperty(m => m.TelMobile, d => d.Caution.TelPortable);
            yield return MapProperty(m => m.TelFix, d => d.Caution.TelFixe);            
            
            //Cadre Emprunteur
            yield return MapProperty(m => m.SituationFamilialeCode, d => d.Caution.SituationFamiliale.Code);
            yield return MapProperty(m => m.NombreEnfantACharge, d => d.Caution.NbEnfantACharge);
            yield return MapProperty(m => m.ContratTravailCode, d => d.Caution.ContratTravail.Code);
            yield return MapProperty(m => m.SecteurActiviteCode, d => d.Caution.SecteurActivite.Code);
            yield return MapProperty(m => m.ProfessionCode, d => d.Caution.Profession.Code);
            yield return MapProperty(m => m.DateActivite, d => d.Caution.DateDebutSituationPro);
            yield return MapProperty(m => m.AnneesAnciennete, d => d.Caution.AnneeAnciennete);
            yield return MapProperty(m => m.MoisAnciennete, d => d.Caution.MoisAnciennete);
            yield return MapProperty(m => m.RaisonSocialeEmployeur, d => d.Caution.RaisonSocialeEmployeur);
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue, d => d.Caution.AdresseProfessionnelle.NumeroRue);
            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1, d => d.Caution.AdresseProfessionnelle.Adresse1);
            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.Caution.AdresseProfessionnelle.ComplementAdresse);
            yield return MapProperty(m => m.AdresseProfessionnellePaysCode, d => d.Caution.AdresseProfessionnelle.Pays.Code);
            // AdresseProfessionnelleCodePostalCode and AdresseProfessionnelleVilleCode both read
            // AdresseProfessionnelle.Ville.Code, so the two model properties receive the same
            // code; only the CodePostalSaisi and VilleSaisie entries carry separate postal code
            // and city text.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode, d => d.Caution.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi, d => d.Caution.AdresseProfessionnelle.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode, d => d.Caution.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie, d => d.Caution.AdresseProfessionnelle.VilleSaisie);

            //Cadre Dirigeant
            yield return MapProperty(m => m.DirigeantCiviliteCode, d => d.CoContractant.Civilite.Code);
            yield return MapProperty(m => m.DirigeantNom, d => d.CoContractant.Nom);
            yield return MapProperty(m => m.DirigeantNomJF, d => d.CoContractant.NomJeuneFille);
            yield return MapProperty(m => m.DirigeantPrenom, d => d.CoContractant.Prenom);
            yield return MapProperty(m => m.DirigeantDateNaissance, d => d.CoContractant.DateNaissance);
            yield return MapProperty(m => m.DirigeantVilleNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantVilleNaissanceSaisie, d => d.CoContractant.LieuNaissance.VilleSaisie);
            // Like DirigeantVilleNaissanceCode, this reads LieuNaissance.Ville.Code, so both model
            // properties get the same value; the separate postal code text comes from
            // CodePostalSaisi.
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceSaisi, d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            yield return MapProperty(m => m.DirigeantPaysNaissanceCode, d => d.CoContractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.DirigeantPaysNationaliteCode, d => d.CoContractant.PaysNationalite.Code);
            // EstDirigeant is also read from CoContractant, so it describes the co-contractant
            // rather than the Caution.
            yield return MapProperty(m => m.EstDirigeant, d => d.CoContractant.EstDirigeant);
        }
    }
}
