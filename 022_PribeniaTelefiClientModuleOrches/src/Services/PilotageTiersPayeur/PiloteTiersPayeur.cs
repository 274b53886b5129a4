/*
 * Chooses which party role pays for the tariff of a pricing request and stores that role in
 * demande.Tarif.TiersPayeur. DetermineTiersPayeur holds the rules. It starts from the current
 * payer and applies the other-payer flag and the active co-contractor and guarantor. It then
 * forces the contractor for companies, for non-salaried individuals with professional use, and
 * when the stored payer is an inactive co-contractor or guarantor. The two-argument
 * DetermineTiersPayeurSiNecessaire runs these rules only when one of five watched properties has
 * changed. The saved-tariff loader instead replaces the stored payer with the referential's role
 * of the same code.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using System.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageTiersPayeur
{
    [InversionOfControlComponent(ComponentLifeCycle.NotContextual, ComponentServiceType.ExternalProvided)]
    public class PiloteTiersPayeur
    {
        /// <summary>
        /// Business logger for the rule decisions, kept apart from the class's technical Logger.
        /// </summary>
        private readonly OrchestrationTarificationLoggerMetier LoggerMetier;
        /// <summary>
        /// Source of the role and party-type instances, their classification tests and the TEL_091
        /// warning.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both dependencies are required; a null one throws ArgumentNullException naming the
        /// parameter.
        /// </summary>
        public PiloteTiersPayeur(IReferentielRepository referentielRepository, OrchestrationTarificationLoggerMetier loggerMetier)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (loggerMetier == null)
            {
                throw new ArgumentNullException("loggerMetier");
            }

            ReferentielRepository = referentielRepository;
            LoggerMetier = loggerMetier;
        }

        /// <summary>
		/// Charge le tiersPayeur si necessaire lors d'un chargement de tarif sauvegardé.
		/// </summary>
        public void ChargementTiersPayeurTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // Reads TiersPayeur.Code without a null check, so the request must already carry a
            // payer; the lookup maps the saved code back to the referential's role object.
            var roleSauvegarde = ReferentielRepository.RolesTiers.Get(demande.Tarif.TiersPayeur.Code);

            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TiersPayeur, demande, roleSauvegarde);
        }

        /// <summary>
		///     Determine le TiersPayeur si nécessaire.
		/// </summary>
		/// <param name="demande">La demande de tarification.</param>
        public void DetermineTiersPayeurSiNecessaire(IDemande demande)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }

            IRoleTiers roleVoulu = DetermineTiersPayeur(demande);
            // Always recomputes, using a throwaway PropertyChangerResult whose record is not
            // returned to the caller.
            new PropertyChangerResult().ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TiersPayeur, demande, roleVoulu);
        }

        /// <summary>
		///     Determine le TiersPayeur si nécessaire.
		/// </summary>
		/// <param name="demande">La demande de tarification.</param>
		/// <param name="proprietesChangees">Le resultat modifié</param>
        public void DetermineTiersPayeurSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }
            if (proprietesChangees == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // Recomputation is skipped when none of the inputs read by DetermineTiersPayeur has
            // changed.
            if (!DoitDeterminerTiersPayeur(proprietesChangees))
            {
                Logger.Trace(m => m("Il n'est pas nécessaire de déterminer le tiers payeur , il reste: '{0}'.", demande.Tarif.TiersPayeur.Code));

                return;
            }

            Logger.Trace("Il est nécessaire de déterminer de nouveau le tiers payeur");

            IRoleTiers roleVoulu = DetermineTiersPayeur(demande);

            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TiersPayeur, demande, roleVoulu);

            if (demande.Tarif.TiersPayeur != null)
            {
                Logger.Debug(m => m("Le tiers payeur est '{0}'.", demande.Tarif.TiersPayeur.Code));
            }
            else
            {
                Logger.Debug(m => m("Le tiers payeur est 'null'."));
            }
        }

        /// <summary>
        /// Besides returning a role, this method changes the request itself. When a rule forces the
        /// contractor, it can clear the other-payer flag and add the TEL_091 warning directly on
        /// the request, outside any PropertyChangerResult.
        /// </summary>
        protected IRoleTiers DetermineTiersPayeur(IDemande demande)
        {
            IRoleTiers roleVoulu = demande.Tarif.TiersPayeur;

            Logger.Debug("Determination du TiersPayeur.");

            // Stage one. With the other-payer flag set and the contractor currently paying, the
            // co-contractor is preferred, then the guarantor, each only if active; if neither is
            // active, the contractor stays. With the flag set and another role paying, that role
            // is kept. Example: flag set, payer Contractant, co-contractor inactive and guarantor
            // active gives Caution.
            if (demande.Tarif.AutreTiersPayeur && ReferentielRepository.RolesTiers.EstContractant(demande.Tarif.TiersPayeur))
            {
                if (demande.CoContractant.EstActive)
                {
                    LoggerMetier.Logger.Debug("Force Le TiersPayeur à CoContractant.");
                    roleVoulu = ReferentielRepository.RolesTiers.CoContractant;
                }
                else if (demande.Caution.EstActive)
                {
                    LoggerMetier.Logger.Debug("Force Le TiersPayeur à Caution.");
                    roleVoulu = ReferentielRepository.RolesTiers.Caution;
                }
            }
            else if (!demande.Tarif.AutreTiersPayeur)
            {
                LoggerMetier.Logger.Debug("Force Le TiersPayeur à Contractant.");
                roleVoulu = ReferentielRepository.RolesTiers.Contractant;
            }

            // Stage two overrides stage one: a company contractor always pays itself, and the flag
            // is reset with a warning only if it was set.
            if (ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers))
            {
                LoggerMetier.Logger.Debug("Force AutreTiersPayeur à false car Entreprise");
                if (demande.Tarif.AutreTiersPayeur)
                {
                    demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_091);
                    demande.Tarif.AutreTiersPayeur = false;
                }

                roleVoulu = ReferentielRepository.RolesTiers.Contractant;
            }
            else if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.Contractant.TypeContractant.CodeTypeTiers) &&
                      ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
            {
                // Same rule for a non-salaried individual whose property has a professional usage
                // type.
                LoggerMetier.Logger.Debug("Force AutreTiersPayeur à false car ppns et usage pro");
                if (demande.Tarif.AutreTiersPayeur)
                {
                    demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_091);
                    demande.Tarif.AutreTiersPayeur = false;
                }

                roleVoulu = ReferentielRepository.RolesTiers.Contractant;
            }

            // Stage three tests the payer stored on the request, not roleVoulu, so a role chosen
            // in stage one is not checked here. Unlike stage two, it adds TEL_091 and clears the
            // flag even when the flag is already false. Continuing the example above, the stored
            // payer is Contractant, neither branch applies, and Caution is returned.
            if (ReferentielRepository.RolesTiers.EstCoContractant(demande.Tarif.TiersPayeur) && !demande.CoContractant.EstActive)
            {
                LoggerMetier.Logger.Debug(m => m("Force AutreTiersPayeur à false car le TierPayer {0} est inactif", demande.Tarif.TiersPayeur));
                demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_091);
                demande.Tarif.AutreTiersPayeur = false;

                roleVoulu = ReferentielRepository.RolesTiers.Contractant;
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(demande.Tarif.TiersPayeur) && !demande.Caution.EstActive)
            {
                LoggerMetier.Logger.Debug(m => m("Force AutreTiersPayeur à false car le TierPayer {0} est inactif", demande.Tarif.TiersPayeur));
                demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_091);
                demande.Tarif.AutreTiersPayeur = false;
                roleVoulu = ReferentielRepository.RolesTiers.Contractant;
            }

            return roleVoulu;
        }

        /// <summary>
        /// Returns true if any of these is among the recorded changes: the co-contractor's active
        /// state, the other-payer flag, the property usage type, the contractor type or the
        /// guarantor's active state. It returns false only when all five are absent.
        /// </summary>
        protected bool DoitDeterminerTiersPayeur(PropertyChangerResult proprietesChangees)
        {
            if (!proprietesChangees.ContainsPropertyChange(d => d.CoContractant.EstActive))
            {
                if (!proprietesChangees.ContainsPropertyChange(d => d.Tarif.AutreTiersPayeur))
                {
                    if (!proprietesChangees.ContainsPropertyChange(d => d.Bien.TypeUsage))
                    {
                        if (!proprietesChangees.ContainsPropertyChange(d => d.Contractant.TypeContractant))
                        {
                            return proprietesChangees.ContainsPropertyChange(d => d.Caution.EstActive);
                        }
                    }
                }
            }
            return true;
        }
    }
}
