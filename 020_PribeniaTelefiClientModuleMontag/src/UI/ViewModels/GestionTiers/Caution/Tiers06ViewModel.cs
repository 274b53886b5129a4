/*
 * View model for the screen that captures the case's surety (the Caution on the request),
 * validated under the Tiers06 entry. It adds no dependencies of its own and hands everything to
 * TiersViewModelBase. It fills in the base's hooks: the validator entry, which parts of the party
 * data the screen manages, and where the party and its referential come from on the request. It
 * also supplies the mapping between the Tiers06Model fields and the paths under IDemande.Caution.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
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
    [InversionOfControlComponent(ComponentLifeCycle.Hierarchy)]
    public class Tiers06ViewModel : TiersViewModelBase<Tiers06Model>
    {
        /// <summary>
        /// Every dependency is passed unchanged to the base constructor.
        /// </summary>
        public Tiers06ViewModel(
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
        /// Identifies this screen to the case's screen validation as Tiers06.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Tiers06; }
        }

        /// <summary>
        /// The screen handles the first part of the party data only. GereTiersPartie2 below returns
        /// false.
        /// </summary>
        protected override bool GereTiersPartie1
        {
            get { return true; }
        }

        protected override bool GereTiersPartie2
        {
            get { return false; }
        }

        /// <summary>
        /// The party is taken from demande.Caution, and its referential from
        /// demande.ReferentielDemande.ReferentielCaution, rather than from another party on the
        /// request.
        /// </summary>
        protected override void ExtractTiersEtReferentielTiers(
            IDemande demande,
            out ITiers tiers,
            out IReferentielTiers referentielTiers)
        {
            tiers = demande.Caution;
            referentielTiers = demande.ReferentielDemande.ReferentielCaution;
        }

        /// <summary>
        /// Each entry pairs a model property with a path on the request, always under Caution. The
        /// pairs are produced lazily in the order listed.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.AdresseNumeroRue, d => d.Caution.Adresse.NumeroRue);
            yield return MapProperty(m => m.AdresseAdresse1, d => d.Caution.Adresse.Adresse1);
            yield return MapProperty(m => m.AdresseComplementAdresse, d => d.Caution.Adresse.ComplementAdresse);
            // Coded values such as country, city, civility, legal form, APE code and party type
            // map to the nested object's Code. The model keeps the code, not the object.
            yield return MapProperty(m => m.AdressePaysCode, d => d.Caution.Adresse.Pays.Code);
            yield return MapProperty(m => m.AdresseVilleSaisie, d => d.Caution.Adresse.VilleSaisie);
            yield return MapProperty(m => m.AdresseCodePostalSaisi, d => d.Caution.Adresse.CodePostalSaisi);
            yield return MapProperty(m => m.AdresseVilleCode, d => d.Caution.Adresse.Ville.Code);
            yield return MapProperty(m => m.CiviliteCode, d => d.Caution.Civilite.Code);
            // Some model names differ from the request names: EMail maps to AdresseEmail, NomJF to
            // NomJeuneFille, TelFix to TelFixe and TelMobile to TelPortable.
            yield return MapProperty(m => m.EMail, d => d.Caution.AdresseEmail);
            yield return MapProperty(m => m.FormeJuridiqueCode, d => d.Caution.FormeJuridique.Code);
            yield return MapProperty(m => m.Nom, d => d.Caution.Nom);
            yield return MapProperty(m => m.NomJF, d => d.Caution.NomJeuneFille);
            yield return MapProperty(m => m.Prenom, d => d.Caution.Prenom);
            yield return MapProperty(m => m.SIRENCode, d => d.Caution.SIRENCode);
            yield return MapProperty(m => m.SIRENComplement, d => d.Caution.SIRENComplement);
            yield return MapProperty(m =>  m.CodeAPECode, d => d .Caution.CodeApe.Code);
            yield return MapProperty(m => m.TelFix, d => d.Caution.TelFixe);
            yield return MapProperty(m => m.TelMobile, d => d.Caution.TelPortable);
            yield return MapProperty(m => m.TypeTiersCode, d => d.Caution.TypeContractant.Code);
        }
    }
}
