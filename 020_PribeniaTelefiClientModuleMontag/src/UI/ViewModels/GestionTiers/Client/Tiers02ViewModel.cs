/*
 * Drives a client tiers screen that covers the second part of a request's tiers data. It edits the
 * request's Contractant and its referential, and it declares how each Tiers02Model field maps to a
 * path in the request: contractant fields, plus CoContractant fields for the Dirigeant ones. It
 * also drives a child BeneficiairesEffectifsViewModel, which must be assigned through its property
 * before use. OnInitialize initializes the child before the base class does,
 * CompleteViewModelTiersCustom sets EstTransfereeAgence from the request status and refreshes the
 * child, and NotifyValidationEffectuee forwards validation to the child unless EstTransfereeAgence
 * is set.
 */
using System.Collections.Generic;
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
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.Service)]
    public class Tiers02ViewModel : TiersViewModelBase<Tiers02Model>
    {
        #region Champs

        /// <summary>
        /// Set only through BeneficiairesEffectifsViewModel. OnInitialize and
        /// CompleteViewModelTiersCustom use it without a null check, so it has to be assigned
        /// before either runs. Only NotifyValidationEffectuee tolerates null.
        /// </summary>
        private TiersBeneficiairesEffectifsViewModel _beneficiairesEffectifsViewModel;
        /// <summary>
        /// Holds the status check made in CompleteViewModelTiersCustom. It stays false until that
        /// method has run.
        /// </summary>
        private bool _estTransfereeAgence;

        #endregion

        #region Propriétés

        /// <summary>
        /// The setter raises a change notification for the bound view but does not initialize or
        /// update the new child. That happens only in OnInitialize and
        /// CompleteViewModelTiersCustom.
        /// </summary>
        public TiersBeneficiairesEffectifsViewModel BeneficiairesEffectifsViewModel
        {
            get
            {
                return _beneficiairesEffectifsViewModel;
            }

            set
            {
                _beneficiairesEffectifsViewModel = value;
                NotifyOfPropertyChange(() => BeneficiairesEffectifsViewModel);
            }
        }

        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged.
        /// </summary>
        public bool EstTransfereeAgence
        {
            get
            {
                return _estTransfereeAgence;
            }

            set
            {
                _estTransfereeAgence = value;
                NotifyOfPropertyChange(() => EstTransfereeAgence);
            }
        }

        #endregion

        public Tiers02ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            IApplicationDateTime applicationDateTime)
            : base(
                telefiGlobalContext,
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
        /// Identifies this screen to the screen validation services as Tiers02.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get
            {
                return EcranValidateurType.Tiers02;
            }
        }

        /// <summary>
        /// Together with GereTiersPartie2 below, tells the base class that this screen covers part
        /// 2 of the tiers and not part 1.
        /// </summary>
        protected override bool GereTiersPartie1
        {
            get
            {
                return false;
            }
        }

        protected override bool GereTiersPartie2
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Runs the base notification first, then forwards it to the child.
        /// </summary>
        protected override void NotifyValidationEffectuee()
        {
            base.NotifyValidationEffectuee();

            // The forward is skipped when no child is assigned, or when the request status counted
            // as transferred during the last completion.
            if (_beneficiairesEffectifsViewModel != null && !EstTransfereeAgence)
            {
                _beneficiairesEffectifsViewModel.NotifyValidationEffectuee();
            }
        }

        protected override void OnInitialize()
        {
            // The child is initialized before the base initialization, so it is ready for any work
            // the base class does in its own OnInitialize. A null child throws here.
            _beneficiairesEffectifsViewModel.Initialize();

            base.OnInitialize();
        }

        /// <summary>
        /// Tells the base class which tiers this screen edits: the request's Contractant with its
        /// matching ReferentielContractant. Both are read without null checks, so demande and its
        /// ReferentielDemande must be non-null.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(
            IDemande demande,
            out ITiers tiers,
            out IReferentielTiers referentielTiers)
        {
            tiers = demande.Contractant;
            referentielTiers = demande.ReferentielDemande.ReferentielContractant;
        }

        protected override void CompleteViewModelTiersCustom(
            IDemande demande,
            ITiers tiers,
            IReferentielTiers referentielTiers,
            Tiers02Model model)
        {
            // The null-conditional passes a null status when demande is null instead of throwing.
            // The result depends on the status rules of the referential repository.
            EstTransfereeAgence = ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande?.Statut);
            // The child is refreshed from the same request before the base completion runs.
            _beneficiairesEffectifsViewModel.Update(demande);

            // Base completion runs last, after EstTransfereeAgence and the child are already up to
            // date.
            base.CompleteViewModelTiersCustom(demande, tiers, referentielTiers, model);
        }

        /// <summary>
        /// Lazy iterator: the mappings are rebuilt each time the result is enumerated, in this
        /// order. Each pair binds a model property to a path in the request. Most paths start at
        /// Contractant; the Dirigeant ones start at CoContractant.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue, d => d.Contractant.AdresseProfessionnelle.NumeroRue);

            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1, d => d.Contractant.AdresseProfessionnelle.Adresse1);

            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.Contractant.AdresseProfessionnelle.ComplementAdresse);

            yield return MapProperty(m => m.AdresseProfessionnellePaysCode, d => d.Contractant.AdresseProfessionnelle.Pays.Code);

            // This postal code field and the city field below both read the same Ville.Code, so
            // one city code feeds both model properties.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode, d => d.Contractant.AdresseProfessionnelle.Ville.Code);

            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode, d => d.Contractant.AdresseProfessionnelle.Ville.Code);

            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi, d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);

            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie, d => d.Contractant.AdresseProfessionnelle.VilleSaisie);

            yield return MapProperty(m => m.ContratTravailCode, d => d.Contractant.ContratTravail.Code);

            // The model's activity date is filled from the contractant's professional-situation
            // start date.
            yield return MapProperty(m => m.DateActivite, d => d.Contractant.DateDebutSituationPro);

            yield return MapProperty(m => m.AnneesAnciennete, d => d.Contractant.AnneeAnciennete);

            yield return MapProperty(m => m.MoisAnciennete, d => d.Contractant.MoisAnciennete);

            yield return MapProperty(m => m.ProfessionCode, d => d.Contractant.Profession.Code);

            yield return MapProperty(m => m.RaisonSocialeEmployeur, d => d.Contractant.RaisonSocialeEmployeur);

            yield return MapProperty(m => m.RaisonSociale, d => d.Contractant.RaisonSociale);

            yield return MapProperty(m => m.SecteurActiviteCode, d => d.Contractant.SecteurActivite.Code);

            yield return MapProperty(m => m.SIRENCode, d => d.Contractant.SIRENCode);

            yield return MapProperty(m => m.SIRENComplement, d => d.Contractant.SIRENComplement);

            yield return MapProperty(m => m.TypeTiersCode, d => d.Contractant.TypeContractant.Code);

            yield return MapProperty(m => m.VilleNaissanceCode, d => d.Contractant.LieuNaissance.Ville.Code);

            yield return MapProperty(m => m.VilleNaissanceSaisie, d => d.Contractant.LieuNaissance.VilleSaisie);

            yield return MapProperty(m => m.SituationFamilialeCode, d => d.Contractant.SituationFamiliale.Code);

            yield return MapProperty(m => m.SituationImmobiliereCode, d => d.Contractant.SituationImmobiliere.Code);

            yield return MapProperty(m => m.PaysNaissanceCode, d => d.Contractant.LieuNaissance.Pays.Code);

            yield return MapProperty(m => m.PaysNationaliteCode, d => d.Contractant.PaysNationalite.Code);

            yield return MapProperty(m => m.NombreEnfantACharge, d => d.Contractant.NbEnfantACharge);

            yield return MapProperty(m => m.DateNaissance, d => d.Contractant.DateNaissance);

            yield return MapProperty(m => m.DateSituationImmo, d => d.Contractant.DateSituationImmobiliere);

            // As with the professional address, the birth postal code and the birth city both read
            // LieuNaissance.Ville.Code.
            yield return MapProperty(m => m.CodePostalNaissanceCode, d => d.Contractant.LieuNaissance.Ville.Code);

            yield return MapProperty(m => m.CodePostalNaissanceSaisi, d => d.Contractant.LieuNaissance.CodePostalSaisi);

            // The model's fixed-line field maps to the contractant's professional phone number.
            yield return MapProperty(m => m.TelFix, d => d.Contractant.TelephoneProfessionnel);

            yield return MapProperty(m => m.NombreEmploye, d => d.Contractant.NbEmploye);

            // This is the only mapping with a converter. The capital amount passes through
            // ConverterServices.DoubleToString, with 3 as its second argument, on its way between
            // request and model.
            yield return MapProperty(m => m.MontantCapital, d => d.Contractant.MontantCapital, o => ConverterServices.DoubleToString(o, 3));

            yield return MapProperty(m => m.VilleRCSCode, d => d.Contractant.VilleRCS.Code);

            yield return MapProperty(m => m.DateCreationEntreprise, d => d.Contractant.DateCreationEntreprise);

            // From here to the end, the Dirigeant fields come from the request's CoContractant
            // instead of the Contractant, so they depend on a CoContractant being present in the
            // request.
            yield return MapProperty(m => m.DirigeantCiviliteCode, d => d.CoContractant.Civilite.Code);

            yield return MapProperty(m => m.DirigeantNom, d => d.CoContractant.Nom);

            yield return MapProperty(m => m.DirigeantNomJF, d => d.CoContractant.NomJeuneFille);

            yield return MapProperty(m => m.DirigeantPrenom, d => d.CoContractant.Prenom);

            yield return MapProperty(m => m.DirigeantDateNaissance, d => d.CoContractant.DateNaissance);

            yield return MapProperty(m => m.DirigeantVilleNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);

            yield return MapProperty(m => m.DirigeantVilleNaissanceSaisie, d => d.CoContractant.LieuNaissance.VilleSaisie);

            // The Dirigeant birth postal code and birth city also share LieuNaissance.Ville.Code,
            // mirroring the contractant's own birth place mappings.
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);

            yield return MapProperty(m => m.DirigeantCodePostalNaissanceSaisi, d => d.CoContractant.LieuNaissance.CodePostalSaisi);

            yield return MapProperty(m => m.DirigeantPaysNaissanceCode, d => d.CoContractant.LieuNaissance.Pays.Code);

            yield return MapProperty(m => m.DirigeantPaysNationaliteCode, d => d.CoContractant.PaysNationalite.Code);

            // The last mapping carries the CoContractant's EstDirigeant flag into the model
            // alongside the Dirigeant identity fields.
            yield return MapProperty(m => m.EstDirigeant, d => d.CoContractant.EstDirigeant);
        }
    }
}
