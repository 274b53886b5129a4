/*
 * Screen view model for a demande's contractant that covers both parts of the tiers data and hands
 * the beneficial-owner data to a child view model. The overrides pick the contractant and its
 * referential from the demande and name the validator screen. CompleteViewModelTiersCustom
 * recomputes the agency-transfer flag and refreshes the child. GetMapping pairs model properties
 * with paths into the demande. The child is only ever assigned through the public property, and
 * OnInitialize and CompleteViewModelTiersCustom both dereference it without a null check, so it
 * must be set before either runs. The IoC attribute registers the class as a singleton, so one
 * instance and its state are shared.
 */
using Caliburn.PresentationFramework.ApplicationModel;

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
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    /// <summary>
    /// Le viewmodel de l'écran du tiers (1.3)
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class Tiers13ViewModel : TiersViewModelBase<Tiers13Model>
    {
        #region Attributs privés

        /// <summary>
        /// Child view model for beneficial owners; nothing in this class creates it. It must be
        /// assigned through BeneficiairesEffectifsViewModel before OnInitialize or
        /// CompleteViewModelTiersCustom, which call it unguarded and would throw
        /// NullReferenceException otherwise.
        /// </summary>
        private TiersBeneficiairesEffectifsViewModel _beneficiairesEffectifsViewModel;

        /// <summary>
        /// Recomputed from the demande status on each CompleteViewModelTiersCustom call; while true
        /// it stops validation notices from reaching the child view model.
        /// </summary>
        private bool _estTransfereeAgence;

        #endregion Attributs privés

        #region Propriétés

        /// <summary>Le viewmodel qui gère les données relatives aux bénéficiaires effectifs</summary>
        public TiersBeneficiairesEffectifsViewModel BeneficiairesEffectifsViewModel
        {
            get => _beneficiairesEffectifsViewModel;
            set
            {
                _beneficiairesEffectifsViewModel = value;
                // The setter never compares old and new values, so assigning the same instance
                // still raises the change notification and bound views refresh.
                NotifyOfPropertyChange(() => BeneficiairesEffectifsViewModel);
            }
        }

        /// <summary>
        /// Le tiers a-t-il été transféré en agence ?
        /// </summary>
        public bool EstTransfereeAgence
        {
            get => _estTransfereeAgence;
            set
            {
                _estTransfereeAgence = value;
                // Notifies on every assignment, including the one made in each
                // CompleteViewModelTiersCustom call even when the status outcome is unchanged.
                NotifyOfPropertyChange(() => EstTransfereeAgence);
            }
        }

        #endregion Propriétés

        #region Cycle de vie et constructeurs

        /// <inheritdoc cref="TiersViewModelBase{T}"/>
        public Tiers13ViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown, IApplicationDateTime applicationDateTime)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown, applicationDateTime)
        { }

        #endregion Cycle de vie et constructeurs

        #region Propriétés à implémenter

        /// <summary>
        /// Selects the Tiers13 entry as this screen's validator identity.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers13;

        /// <summary>
        /// Both parts of the tiers data are handled on this single screen, so both flags return
        /// true.
        /// </summary>
        protected override bool GereTiersPartie1 => true;

        protected override bool GereTiersPartie2 => true;

        #endregion Propriétés à implémenter

        /// <summary>
        /// Runs the base notification first, then forwards to the child only when a child is
        /// present and the tiers is not transferred to an agency. For example, with
        /// EstTransfereeAgence true the child receives nothing, even though the base was notified.
        /// </summary>
        protected override void NotifyValidationEffectuee()
        {
            base.NotifyValidationEffectuee();
            if (_beneficiairesEffectifsViewModel != null && !EstTransfereeAgence)
            {
                _beneficiairesEffectifsViewModel.NotifyValidationEffectuee();
            }
        }

        /// <inheritdoc cref="TiersViewModelBase{T}.OnInitialize"/>
        protected override void OnInitialize()
        {
            // The child is initialized before the base initialization, so it is ready by the time
            // the base runs.
            _beneficiairesEffectifsViewModel.Initialize();
            base.OnInitialize();
        }

        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
        {
            // The managed tiers is the demande's contractant, with its referential read from
            // ReferentielDemande.ReferentielContractant. Here demande is dereferenced directly, so
            // a null demande throws, unlike the null-conditional status read in
            // CompleteViewModelTiersCustom.
            tiers = demande.Contractant;
            referentielTiers = demande.ReferentielDemande.ReferentielContractant;
        }

        /// <summary>
        /// Complète la gestion des données du modèle avec sa ou ses parties spécifiques
        /// </summary>
        /// <param name="demande">la demande d'où proviennment les données</param>
        /// <param name="tiers">le tiers de la demande qu'il faut gérer (ici c'est le contractant)</param>
        /// <param name="model">le modèle à compléter</param>
        protected override void CompleteViewModelTiersCustom(IDemande demande, ITiers tiers, IReferentielTiers referentielTiers, Tiers13Model model)
        {
            // demande?.Statut passes null to EstTransfereEnAgenceOuPlus when demande is null. The
            // result for that case is decided by that repository method.
            EstTransfereeAgence = ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande?.Statut);
            // The child is refreshed from the same demande before the base completes the model, so
            // both reflect one demande.
            _beneficiairesEffectifsViewModel.Update(demande);
            base.CompleteViewModelTiersCustom(demande, tiers, referentielTiers, model);
        }

        /// <summary>
        /// Gets the mapping.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Each MapProperty pairs a model property with a path into the demande, optionally
            // with a converter. The entries are yielded lazily in this order. This first entry
            // inverts EstContractantPartage, so a shared contractant (true) yields false for
            // TypeTiersCodeModifiable. The (bool) cast throws if the value is null or not a bool.
            yield return MapProperty(m => m.TypeTiersCodeModifiable, d => d.EstContractantPartage, v => !(bool)v);
            // Everything from here through PaysImmatriculationCode reads the contractant, the same
            // tiers returned by ExtractTiersEtReferentielTiers.
            yield return MapProperty(m => m.RoleTiersCode, d => d.Contractant.RoleTiers.Code);
            yield return MapProperty(m => m.TypeTiersCode, d => d.Contractant.TypeContractant.Code);
            yield return MapProperty(m => m.CiviliteCode, d => d.Contractant.Civilite.Code);
            yield return MapProperty(m => m.Nom, d => d.Contractant.Nom);
            yield return MapProperty(m => m.NomJF, d => d.Contractant.NomJeuneFille);
            yield return MapProperty(m => m.Prenom, d => d.Contractant.Prenom);
            yield return MapProperty(m => m.DateNaissance, d => d.Contractant.DateNaissance);
            yield return MapProperty(m => m.PaysNaissanceCode, d => d.Contractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.VilleNaissanceCode, d => d.Contractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.VilleNaissanceSaisie, d => d.Contractant.LieuNaissance.VilleSaisie);
            yield return MapProperty(m => m.PaysNationaliteCode, d => d.Contractant.PaysNationalite.Code);
            yield return MapProperty(m => m.SIRENCode, d => d.Contractant.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.Contractant.SIRENComplement);
            yield return MapProperty(m => m.CodeAPECode, d => d.Contractant.CodeApe.Code);
            yield return MapProperty(m => m.RaisonSociale, d => d.Contractant.RaisonSociale);
            yield return MapProperty(m => m.FormeJuridiqueCode, d => d.Contractant.FormeJuridique.Code);
            yield return MapProperty(m => m.DateCreationEntreprise, d => d.Contractant.DateCreationEntreprise);
            yield return MapProperty(m => m.VilleRCSCode, d => d.Contractant.VilleRCS.Code);
            yield return MapProperty(m => m.NombreEmploye, d => d.Contractant.NbEmploye);
            // The capital amount is turned into a string by ConverterServices.DoubleToString, with
            // 3 passed as its second argument.
            yield return MapProperty(m => m.MontantCapital, d => d.Contractant.MontantCapital, o => ConverterServices.DoubleToString(o, 3));
            yield return MapProperty(m => m.AdresseNumeroRue, d => d.Contractant.Adresse.NumeroRue);
            yield return MapProperty(m => m.AdresseAdresse1, d => d.Contractant.Adresse.Adresse1);
            yield return MapProperty(m => m.AdresseComplementAdresse, d => d.Contractant.Adresse.ComplementAdresse);
            yield return MapProperty(m => m.AdresseVilleCode, d => d.Contractant.Adresse.Ville.Code);
            yield return MapProperty(m => m.AdresseCodePostalSaisi, d => d.Contractant.Adresse.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseVilleSaisie, d => d.Contractant.Adresse.VilleSaisie);
            yield return MapProperty(m => m.AdressePaysCode, d => d.Contractant.Adresse.Pays.Code);
            yield return MapProperty(m => m.AdressePaysResidenceFiscaleCode, d => d.Contractant.Adresse.PaysResidenceFiscale.Code);
            yield return MapProperty(m => m.SituationImmobiliereCode, d => d.Contractant.SituationImmobiliere.Code);
            yield return MapProperty(m => m.DateSituationImmo, d => d.Contractant.DateSituationImmobiliere);
            yield return MapProperty(m => m.EMail, d => d.Contractant.AdresseEmail);
            yield return MapProperty(m => m.TelMobile, d => d.Contractant.TelPortable);
            yield return MapProperty(m => m.TelFix, d => d.Contractant.TelFixe);
            yield return MapProperty(m => m.SituationFamilialeCode, d => d.Contractant.SituationFamiliale.Code);
            yield return MapProperty(m => m.NombreEnfantACharge, d => d.Contractant.NbEnfantACharge);
            yield return MapProperty(m => m.ContratTravailCode, d => d.Contractant.ContratTravail.Code);
            yield return MapProperty(m => m.SecteurActiviteCode, d => d.Contractant.SecteurActivite.Code);
            yield return MapProperty(m => m.ProfessionCode, d => d.Contractant.Profession.Code);
            yield return MapProperty(m => m.DateActivite, d => d.Contractant.DateDebutSituationPro);
            yield return MapProperty(m => m.AnneesAnciennete, d => d.Contractant.AnneeAnciennete);
            yield return MapProperty(m => m.MoisAnciennete, d => d.Contractant.MoisAnciennete);
            yield return MapProperty(m => m.RaisonSocialeEmployeur, d => d.Contractant.RaisonSocialeEmployeur);
            yield return MapProperty(m => m.AdresseProfessionnelleNumeroRue, d => d.Contractant.AdresseProfessionnelle.NumeroRue);
            yield return MapProperty(m => m.AdresseProfessionnelleAdresse1, d => d.Contractant.AdresseProfessionnelle.Adresse1);
            yield return MapProperty(m => m.AdresseProfessionnelleComplementAdresse, d => d.Contractant.AdresseProfessionnelle.ComplementAdresse);
            yield return MapProperty(m => m.AdresseProfessionnellePaysCode, d => d.Contractant.AdresseProfessionnelle.Pays.Code);
            // This entry reads Ville.Code, not a postal-code field, so it takes the same source as
            // AdresseProfessionnelleVilleCode two lines below.
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalCode, d => d.Contractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleCodePostalSaisi, d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleCode, d => d.Contractant.AdresseProfessionnelle.Ville.Code);
            yield return MapProperty(m => m.AdresseProfessionnelleVilleSaisie, d => d.Contractant.AdresseProfessionnelle.VilleSaisie);
            yield return MapProperty(m => m.PaysImmatriculationCode, d => d.Contractant.PaysImmatriculation.Code);
            // From here the Dirigeant model fields are filled from the demande's CoContractant
            // rather than the contractant, so the second tiers supplies the manager's identity.
            yield return MapProperty(m => m.DirigeantCiviliteCode, d => d.CoContractant.Civilite.Code);
            yield return MapProperty(m => m.DirigeantNom, d => d.CoContractant.Nom);
            yield return MapProperty(m => m.DirigeantNomJF, d => d.CoContractant.NomJeuneFille);
            yield return MapProperty(m => m.DirigeantPrenom, d => d.CoContractant.Prenom);
            yield return MapProperty(m => m.DirigeantDateNaissance, d => d.CoContractant.DateNaissance);
            yield return MapProperty(m => m.DirigeantVilleNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantVilleNaissanceSaisie, d => d.CoContractant.LieuNaissance.VilleSaisie);
            // This entry also reads LieuNaissance.Ville.Code, the same source as
            // DirigeantVilleNaissanceCode above, while the typed postal code comes from
            // CodePostalSaisi on the next line.
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceCode, d => d.CoContractant.LieuNaissance.Ville.Code);
            yield return MapProperty(m => m.DirigeantCodePostalNaissanceSaisi, d => d.CoContractant.LieuNaissance.CodePostalSaisi);
            yield return MapProperty(m => m.DirigeantPaysNaissanceCode, d => d.CoContractant.LieuNaissance.Pays.Code);
            yield return MapProperty(m => m.DirigeantPaysNationaliteCode, d => d.CoContractant.PaysNationalite.Code);
            // The manager flag comes straight from the co-contractant's EstDirigeant value, with
            // no conversion.
            yield return MapProperty(m => m.EstDirigeant, d => d.CoContractant.EstDirigeant);
        }
    }
}
