/*
 * Provides the co-contractor identity and address screen on top of TiersViewModelBase. It passes
 * every dependency straight to the base constructor and fills in the hooks the base declares: the
 * validation screen type, which tiers parts are handled, where the tiers and its reference data
 * sit in a demande, and the property mapping. The behaviour of these hooks lives in the base
 * class; this class only supplies values.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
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
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;

    /// <summary>
    /// Registered as a singleton, so one instance serves the screen for the whole container
    /// lifetime.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class Tiers04ViewModel : TiersViewModelBase<Tiers04Model>
    {
        public Tiers04ViewModel(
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
        /// Tiers04 is the key this screen presents to the screen-validation types it imports.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers04;

        /// <summary>
        /// Only the first tiers part is declared as handled here; the second part is switched off.
        /// </summary>
        protected override bool GereTiersPartie1 => true;

        protected override bool GereTiersPartie2 => false;

        /// <summary>
        /// Both outputs come from the same demande. The tiers is its CoContractant, and the
        /// reference data is the matching ReferentielCoContractant under ReferentielDemande.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(IDemande demande, out ITiers tiers, out IReferentielTiers referentielTiers)
        {
            tiers = demande.CoContractant;
            referentielTiers = demande.ReferentielDemande.ReferentielCoContractant;
        }

        /// <summary>
        /// The mappings are produced lazily with yield return, so the sequence is rebuilt each time
        /// a caller enumerates it. Every pair links a Tiers04Model property to a path rooted at
        /// demande.CoContractant.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Adresse
            yield return MapProperty(m => m.AdresseNumeroRue, d => d.CoContractant.Adresse.NumeroRue);
            yield return MapProperty(m => m.AdresseAdresse1, d => d.CoContractant.Adresse.Adresse1);
            yield return MapProperty(m => m.AdresseComplementAdresse, d => d.CoContractant.Adresse.ComplementAdresse);
            // Coded values such as country, city, civility, APE code, contractor type and
            // registration country map to the Code of the nested object. The model holds only the
            // code, not the whole object.
            yield return MapProperty(m => m.AdressePaysCode, d => d.CoContractant.Adresse.Pays.Code);
            yield return MapProperty(m => m.AdressePaysResidenceFiscaleCode, d => d.CoContractant.Adresse.PaysResidenceFiscale.Code);
            yield return MapProperty(m => m.AdresseVilleCode, d => d.CoContractant.Adresse.Ville.Code);
            // The typed postcode and city are mapped separately from the coded city above, so both
            // forms are carried.
            yield return MapProperty(m => m.AdresseCodePostalSaisi, d => d.CoContractant.Adresse.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseVilleSaisie, d => d.CoContractant.Adresse.VilleSaisie);

            // Identification
            yield return MapProperty(m => m.CiviliteCode, d => d.CoContractant.Civilite.Code);
            // Here the model and demande property names differ (EMail to AdresseEmail, NomJF to
            // NomJeuneFille, TelFix to TelFixe, TelMobile to TelPortable). Renaming either side
            // means updating these lambdas.
            yield return MapProperty(m => m.EMail, d => d.CoContractant.AdresseEmail);
            yield return MapProperty(m => m.Nom, d => d.CoContractant.Nom);
            yield return MapProperty(m => m.NomJF, d => d.CoContractant.NomJeuneFille);
            yield return MapProperty(m => m.Prenom, d => d.CoContractant.Prenom);
            // The SIREN code and its complement are two distinct mapped fields.
            yield return MapProperty(m => m.SIRENCode, d => d.CoContractant.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.CoContractant.SIRENComplement);
            yield return MapProperty(m => m.CodeAPECode, d => d.CoContractant.CodeApe.Code);
            yield return MapProperty(m => m.TelFix, d => d.CoContractant.TelFixe);
            yield return MapProperty(m => m.TelMobile, d => d.CoContractant.TelPortable);
            yield return MapProperty(m => m.TypeTiersCode, d => d.CoContractant.TypeContractant.Code);
            yield return MapProperty(m => m.PaysImmatriculationCode, d => d.CoContractant.PaysImmatriculation.Code);
        }
    }
}
