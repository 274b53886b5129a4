/*
 * Validates the Tiers03 screen directly on EcranBaseValidateur, covering the co-contractant and
 * the guarantor (caution). Each party's block runs when that party is null or marked active, and a
 * null party fails at once, so only a present but inactive party is skipped. Inside each block the
 * checks run in the same order: contractant type, relation type, civility, first and last name,
 * maiden name for a "Madame" civility, then family situation. Each coded value must be non-null
 * and known to its referential list.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    /// <summary>
    /// Registered per request under IEcranValidateur, alongside the other screen validators.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Service, typeof(IEcranValidateur))]
    public class Tiers03Validateur : EcranBaseValidateur
    {
        #region ctor

        public Tiers03Validateur(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier) : base(referentielRepository, serviceLoggerMetier)
        {
            // ne pas effacer
        }

        #endregion

        #region IEcranValidateur

        public override EcranValidateurType Type
        {
            get { return EcranValidateurType.Tiers03; }
        }

        /// <summary>
        /// Reports this screen as a third-party screen to any code that asks through this method.
        /// </summary>
        public override bool EstEcranValidateurTypePourTiers()
        {
            return true;
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// The demande itself is not tested for null here, unlike in TarificationBaseValidateur.
        /// </summary>
        protected override bool EstEcranValide(IDemande demande)
        {
            //Si le co-contractant est choisi
            if (demande.CoContractant == null || demande.CoContractant.EstActive == true)
            {
                // Reached for a null co-contractant, because the enclosing condition is also true
                // in that case, so a missing co-contractant always fails the screen.
                if (demande.CoContractant == null)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant : vide");
                    return false;
                }

                // Each coded field needs both an object and a code present in its referential. A
                // missing object and an unknown code are logged together as "null ou inconnu".
                if (demande.CoContractant.TypeContractant == null || !ReferentielRepository.TypesContractant.ContainsCode(demande.CoContractant.TypeContractant.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.typeContractant : null ou inconnu");
                    return false;
                }

                if (demande.CoContractant.TypeRelationTiers == null || !ReferentielRepository.TypesRelationTiers.ContainsCode(demande.CoContractant.TypeRelationTiers.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.typeRelationTiers : null ou inconnu");
                    return false;
                }

                if (demande.CoContractant.Civilite == null || !ReferentielRepository.Civilites.ContainsCode(demande.CoContractant.Civilite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.civilite : vide ou inconnue");
                    return false;
                }

                // string.IsNullOrEmpty rejects null and "" but accepts whitespace-only names.
                if (string.IsNullOrEmpty(demande.CoContractant.Prenom) || string.IsNullOrEmpty(demande.CoContractant.Nom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.nom OU demande.coContractant.prenom : vide");
                    return false;
                }

                // The maiden name is needed only when EstMadame is true for the civility; the
                // earlier civility check ensures the civility is not null at this point.
                if (ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite) && string.IsNullOrEmpty(demande.CoContractant.NomJeuneFille))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.NomJeuneFille : vide (Civilité MME)");
                    return false;
                }

                if (demande.CoContractant.SituationFamiliale == null || !ReferentielRepository.SituationFamiliales.ContainsCode(demande.CoContractant.SituationFamiliale.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("demande.coContractant.situationFamiliale : null ou inconnu");
                    return false;
                }
            }

            // si la caution est active
            if (demande.Caution == null || demande.Caution.EstActive)
            {
                // As with the co-contractant, a null caution satisfies the enclosing condition and
                // is rejected here.
                if (demande.Caution == null)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution : null");
                    return false;
                }

                // These checks repeat the co-contractant rules in the same order, with log
                // messages prefixed "[CautionActive]".
                if (demande.Caution.TypeContractant == null || !ReferentielRepository.TypesContractant.ContainsCode(demande.Caution.TypeContractant.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.typeContractant : null ou inconnu");
                    return false;
                }

                if (demande.Caution.TypeRelationTiers == null || !ReferentielRepository.TypesRelationTiers.ContainsCode(demande.Caution.TypeRelationTiers.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.typeRelationTiers : null ou inconnu");
                    return false;
                }

                if (demande.Caution.Civilite == null || !ReferentielRepository.Civilites.ContainsCode(demande.Caution.Civilite.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.civilite : null ou inconnu");
                    return false;
                }

                if (string.IsNullOrEmpty(demande.Caution.Prenom) || string.IsNullOrEmpty(demande.Caution.Nom))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.nom OU demande.caution.prenom : vide");
                    return false;
                }

                // The maiden-name rule for the guarantor also depends only on EstMadame for the
                // caution's civility.
                if (ReferentielRepository.Civilites.EstMadame(demande.Caution.Civilite) && string.IsNullOrEmpty(demande.Caution.NomJeuneFille))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.NomJeuneFille : vide (Civilité MME)");
                    return false;
                }

                if (demande.Caution.SituationFamiliale == null || !ReferentielRepository.SituationFamiliales.ContainsCode(demande.Caution.SituationFamiliale.Code))
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("[CautionActive]demande.caution.situationFamiliale : null ou inconnu");
                    return false;
                }
            }
            // Reached when each party is present and either inactive or fully valid.
            return true;
        }

        #endregion
    }
}
