/*
 * Decides whether a financing request's tariff screen is complete and consistent, and returns
 * false at the first rule it breaks. EstEcranValide is the single entry point. It checks, in a
 * fixed order, the asset, the financing approach, the tariff and its financing type, the
 * pricing-policy metadata, and finally the usage-type code. Each private helper logs its own
 * detailed error before returning false, and the caller then logs a summary line, so one failure
 * usually writes two or more log lines. The only state used is ReferentielRepository and
 * ServiceLoggerMetier, inherited from EcranBaseValidateur and read for lookups and logging.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Abstract, so it is never registered or built on its own; a derived validator is needed to
    /// put these tariff rules to use.
    /// </summary>
    public abstract class TarificationBaseValidateur : EcranBaseValidateur
    {
        #region ctor

        /// <summary>
        /// Only forwards the referential repository and business logger to EcranBaseValidateur,
        /// which exposes them to every helper below.
        /// </summary>
        public TarificationBaseValidateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier) : base(referentielRepository, serviceLoggerMetier)
        {

        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Checks the contribution origin for non-agency users, then checks that the chosen
        /// financing approach carries its matching wish: a budget for a budget approach, a duration
        /// for a duration approach.
        /// </summary>
        private bool AInformationsApprocheFinancement(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            if (demande.Tarif == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.Tarif : null");
                return false;
            }

            // Users for whom EstAgence() is true skip the contribution-origin rule entirely and go
            // straight to the approach check.
            if (!demande.Utilisateur.EstAgence())
            {
                // For product code "CRED" with MontantApportTTC 15000 and no OrigineApport,
                // validation fails, while 14999 passes this test. For any other product the
                // threshold is 3000, and it applies only when the financial structure does not
                // have all rents identical; with identical rents, 3000 and no origin still pass.
                if ((demande.Tarif.ProduitFinancier.Code == "CRED" && demande.Tarif.MontantApportTTC >= 15000 && demande.Tarif.OrigineApport == null) ||
                (demande.Tarif.ProduitFinancier.Code != "CRED" && demande.Tarif.MontantApportTTC >= 3000 && demande.Tarif.OrigineApport == null && !ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere)))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.Tarif.OrigineApport : null");
                    return false;
                }
            }

            // An approach type that is neither budget nor duration lands in the else branch, as
            // does a budget approach with no BudgetSouhaitee, so all of these fail.
            if ((ReferentielRepository.TypesApprocheFinancement.EstUneApprocheBudget(demande.TypeApprocheFinancement) && demande.BudgetSouhaitee != null) ||
                       (ReferentielRepository.TypesApprocheFinancement.EstUneApprocheDuree(demande.TypeApprocheFinancement) && demande.DureeSouhaitee != null))
            {
                return true;
            }
            else
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Approche budget sans budget souhaité OU Approche durée sans durée souhaitée");
                return false;
            }
        }

        /// <summary>
        /// Requires a strictly positive purchase price, a usage type and valid vehicle-state data,
        /// checked in that order.
        /// </summary>
        private bool AInformationsBien(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            if (demande.Bien.MontantPrixAchatTTC <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.Bien.MontantPrixAchatTTC <= 0");
                return false;
            }

            if (demande.Bien.TypeUsage == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.Bien.TypeUsage : null");
                return false;
            }

            // AInformationsEtatVehicule already logs the precise cause; this line adds a second,
            // generic entry.
            if (!AInformationsEtatVehicule(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsEtatVehicule : invalide");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The used-vehicle block and the motorbike block are independent, so a used motorbike must
        /// satisfy both, and a new non-motorbike vehicle passes with no check at all.
        /// </summary>
        private bool AInformationsEtatVehicule(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            //Véhicule d'occasion
            if (ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                if (!demande.Bien.DateMiseEnCirculation.HasValue)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.dateMiseCirculation : vide");
                    return false;
                }

                // Caravans and mobile homes are exempt from the mileage rule. A used caravan with
                // 0 km passes, while a used car with 0 km fails.
                if (!ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature) && !ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature) && demande.Bien.KilometrageCompteur <= 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[VO]demande.bien.km <0 (sauf caravane et mobil home)");
                    return false;
                }
            }

            //Moto
            if (ReferentielRepository.NatureBiens.EstMoto(demande.Bien.Nature))
            {
                // Both a missing and a zero engine capacity are rejected; only those two cases are
                // tested here.
                if (demande.Bien.Cylindree == null || (demande.Bien.Cylindree != null && demande.Bien.Cylindree.Value == 0))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.Bien.Cylindree est olibgatoire (Moto)");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The null test on GrilleDeTaux must come before the Count test, or an absent grid would
        /// throw instead of being logged and rejected.
        /// </summary>
        private bool AInformationsMetaDonneesPolitiquePrix(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            if (demande.MetaDonneesPolitiquePrix.FraisDossier == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.metaDonneesPolitiquePrix.fraisDossier : null");
                return false;
            }

            if (demande.MetaDonneesPolitiquePrix.GrilleDeTaux == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.metaDonneesPolitiquePrix.grilleTaux : null");
                return false;
            }

            if (demande.MetaDonneesPolitiquePrix.GrilleDeTaux.Count <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.metaDonneesPolitiquePrix.grilleTaux.Count <= 0");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the financing type again, so a direct call with any other financing type is
        /// rejected. It then requires positive trade-in amounts, a positive rate and a positive
        /// forecast mileage.
        /// </summary>
        private bool AInformationsPourCreditCool(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[CRED COOL]demande : null");
                return false;
            }

            if (!ReferentielRepository.TypesFinancement.EstCreditCool(demande.Tarif.TypeFinancement))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[CRED COOL]demande.tarif.typeFinancement : inconnu");
                return false;
            }

            // Only MontantRepriseTTC is tested for null; the HT amount and the rate are compared
            // to zero directly.
            if (demande.Tarif.MontantRepriseTTC == null || demande.Tarif.MontantRepriseTTC <= 0 || demande.Tarif.MontantRepriseHT <= 0 || demande.Tarif.TauxRepriseTTC <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[CRED COOL]demande.tarif.montantRepriseTTC OU demande.tarif.montantRepriseHT OU demande.tarif.tauxRepriseTTC <= 0");
                return false;
            }

            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == null || demande.Tarif.EngagementDeReprise.KilometragePrevisionnel <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[CRED COOL]demande.tarif.engagementDeReprise.KMPrevisionnel <=0");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts the four long-term-rental trade-in variants: dealer or management company, each
        /// with or without identical rents. Unlike the purchase-option case, it does not require a
        /// forecast mileage.
        /// </summary>
        private bool AInformationsPourLocationLongueDureeAvecReprise(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LLD Avec Reprise]demande : null");
                return false;
            }

            if (!ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LLD Avec Reprise] n'est pas une LLD reprise");
                return false;
            }

            if (demande.Tarif.MontantRepriseTTC == null || demande.Tarif.MontantRepriseTTC <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LLD Avec Reprise]demande.tarif.montantRepriseTTC : vide ou <= 0");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors the long-term-rental helper for the four purchase-option trade-in variants, and
        /// also requires a positive forecast mileage.
        /// </summary>
        private bool AInformationsPourLocationOptionAchatAvecReprise(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LOA Avec Reprise]demande : null");
                return false;
            }

            if (!ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement) &&
                !ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(demande.Tarif.TypeFinancement))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LOA Avec Reprise] n'est pas une LOA reprise");
                return false;
            }

            if (demande.Tarif.MontantRepriseTTC == null || demande.Tarif.MontantRepriseTTC <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LOA Avec Reprise]demande.tarif.montantRepriseTTC : vide ou <= 0");
                return false;
            }

            if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == null || demande.Tarif.EngagementDeReprise.KilometragePrevisionnel <= 0)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("[LOA Avec Reprise]demande.tarif.engagementDeReprise.KMPrevisionnel : vide ou <= 0");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a tariff-level log line around the financing-type check, which holds all the actual
        /// rules.
        /// </summary>
        private bool AInformationsTarif(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            if (!AInformationsTypeFinancement(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsTypeFinancement : invalide");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies general tariff rules, then hands off to at most one product-specific helper.
        /// Which helper runs depends on the first matching financing type, so order matters here.
        /// </summary>
        private bool AInformationsTypeFinancement(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            ITypeFinancement typeFinancement = demande.Tarif.TypeFinancement;

            // MontantApportTTC may be empty only when the structure has all rents identical. With
            // any other structure, a missing contribution fails here before any type-specific
            // check runs.
            if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere) == false && demande.Tarif.MontantApportTTC == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.tarif.structureFinanciere : inconnu OU demande.tarif.montantApportTTC : vide");
                return false;
            }

            // Returns straight away, so for this type the professional-usage mileage rule below is
            // never applied.
            if (ReferentielRepository.TypesFinancement.EstCreditCool(typeFinancement))
            {
                return AInformationsPourCreditCool(demande);
            }

            // Runs before the rental dispatch, so a professional-use long-term rental still needs
            // a forecast mileage even though its own helper does not ask for one.
            if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
            {
                if (demande.Tarif.EngagementDeReprise.KilometragePrevisionnel == null || demande.Tarif.EngagementDeReprise.KilometragePrevisionnel <= 0)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[RPU PRO]demande.tarif.engagementDeReprise.KMPrevisionnel : vide ou <= 0");
                    return false;
                }
            }

            if (ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(typeFinancement))
            {
                return AInformationsPourLocationOptionAchatAvecReprise(demande);
            }

            if (ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaire(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestion(typeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(typeFinancement))
            {
                return AInformationsPourLocationLongueDureeAvecReprise(demande);
            }

            // Any other financing type passes once the contribution rule above holds.
            return true;
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// The order is significant. AInformationsBien rejects a null usage type before
        /// AInformationsTarif, which reads demande.Bien.TypeUsage. The first failing step ends
        /// validation.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            if (demande == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande : null");
                return false;
            }

            if (!AInformationsBien(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsBien : invalide");
                return false;
            }

            if (!AInformationsApprocheFinancement(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsApprocheFinancement : invalide");
                return false;
            }

            if (!AInformationsTarif(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsTarif : invalide");
                return false;
            }

            if (!AInformationsMetaDonneesPolitiquePrix(demande))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.informationsMetaDonneesPolitiquePrix : invalide");
                return false;
            }

            // The null test repeats the one in AInformationsBien. The added rule is that the
            // usage-type code must exist in the usage-type referential.
            if (demande.Bien.TypeUsage == null || !ReferentielRepository.TypesUsage.ContainsCode(demande.Bien.TypeUsage.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("demande.bien.typeUsage : null ou inconnu");
                return false;
            }

            return true;
        }

        #endregion
    }
}
