/*
 * Keeps the apport-split metadata of a demande up to date and passes each change to one matching
 * gestionnaire. GereFlags writes three "modifiable" flags into the PropertyChangerResult, and
 * GereBornes writes deposit and first-rent bounds obtained from VentilationApportBornesProvider.
 * GereVentilationApport then picks the first gestionnaire that accepts the demande and runs, in
 * registration order, every registered action whose predicate matches the changes recorded in the
 * result. The Actions list is filled once in the constructor and shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent]
    public class PiloteVentilationApport
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Copied from the injected collection, so its order decides which gestionnaire wins in
        /// TryGetGestionnaireVentilationApport, since the first match is taken.
        /// </summary>
        private readonly List<IGestionnaireVentilationApport> GestionnairesVentilationApport;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly VentilationApportBornesProvider VentilationApportBornesProvider;

        /// <summary>
        /// Carries the business logger used to trace which gestionnaire was chosen; the static
        /// Logger only reports the case where none matches.
        /// </summary>
        private readonly OrchestrationTarificationLoggerMetier LoggerMetier;

        public PiloteVentilationApport(IReferentielRepository referentielRepository, VentilationApportBornesProvider ventilationApportBornesProvider, ICollection<IGestionnaireVentilationApport> gestionnairesVentilationApport, OrchestrationTarificationLoggerMetier loggerMetier)
        {
            if (ventilationApportBornesProvider == null)
            {
                throw new ArgumentNullException("ventilationApportBornesProvider");
            }
            if (gestionnairesVentilationApport == null)
            {
                throw new ArgumentNullException("gestionnairesVentilationApport");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (loggerMetier == null)
            {
                throw new ArgumentNullException("loggerMetier");
            }

            this.ReferentielRepository = referentielRepository;
            this.VentilationApportBornesProvider = ventilationApportBornesProvider;
            this.LoggerMetier = loggerMetier;

            // Taking a copy means later changes to the caller's collection do not alter the set of
            // gestionnaires used here.
            this.GestionnairesVentilationApport = new List<IGestionnaireVentilationApport>(gestionnairesVentilationApport);

            // The order of these four registrations is the order in which matching actions run.
            // Deposit change, first-rent change, full split and adjustment can all fire in the
            // same call when several predicates hold.
            this.AddAction((d, r) => EstChangementMontantDepotGarantie(d, r), (g, d, r) => g.RepartieAvecNouveauMontantDepotGarantie(d, r));
            this.AddAction((d, r) => EstChangementMontantPremierLoyer(d, r), (g, d, r) => g.RepartieAvecNouveauMontantPremierLoyer(d, r));
            this.AddAction((d, r) => NecessiteVentilation(d, r), (g, d, r) => g.VentileMontantApport(d, r));
            this.AddAction((d, r) => NecessiteAjustementVentilation(d, r), (g, d, r) => g.AjusteVentilationMontantApport(d, r));
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists when
        /// the constructor calls AddAction. Each pair holds a predicate over the demande and the
        /// result, plus the gestionnaire call to make when that predicate is true.
        /// </summary>
        private readonly List<Pair<Func<IDemande, PropertyChangerResult, Boolean>, Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult>>> Actions = new List<Pair<Func<IDemande, PropertyChangerResult, bool>, Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult>>>();

        /// <summary>
        /// Refreshes only the flags and bounds, with no gestionnaire lookup and no split action.
        /// </summary>
        public void ChargementTarificationSauvegarde(IDemande demande, PropertyChangerResult result)
        {
            this.GereFlags(demande, result);
            this.GereBornes(demande, result);
        }

        public void GereVentilationApport(IDemande demande, PropertyChangerResult result)
        {
            this.GereFlags(demande, result);
            this.GereBornes(demande, result);

            IGestionnaireVentilationApport gestionnaireApport = null;
            // With no matching gestionnaire, the flags and bounds written just above stay in the
            // result, and only a warning is logged.
            if (!this.TryGetGestionnaireVentilationApport(demande, out gestionnaireApport))
            {
                Logger.Warn(m => m("Aucun gestionnaire de ventilation d\'apport n\'a été trouvé pour la demande en cours!"));
                return;
            }

            // Every predicate is checked before any action runs, so changes made by an earlier
            // action cannot change which actions were selected.
            var actions = new List<Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult>>();
            foreach (Pair<Func<IDemande, PropertyChangerResult, Boolean>, Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult>> pair in this.Actions)
            {
                if (pair.First(demande, result))
                {
                    actions.Add(pair.Second);
                }
            }

            if (actions.Count == 0)
            {
                return;
            }

            foreach (Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult> action in actions)
            {
                action(gestionnaireApport, demande, result);
            }
        }

        public void GereVentilationApportApresMoteur(IDemande demande, PropertyChangerResult result)
        {
            // Does nothing when the structure financière is not one where all rents are identical;
            // in that case even the flags and bounds are left untouched.
            if (!ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
            {
                return;
            }
            this.GereVentilationApport(demande, result);
        }

        private void AddAction(Func<IDemande, PropertyChangerResult, bool> funcTest, Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult> action)
        {
            this.Actions.Add(new Pair<Func<IDemande, PropertyChangerResult, bool>, Action<IGestionnaireVentilationApport, IDemande, PropertyChangerResult>>(funcTest, action));
        }

        /// <summary>
        /// A null demande yields false. The result itself is not checked for null.
        /// </summary>
        private bool EstChangementMontantDepotGarantie(IDemande demande, PropertyChangerResult result)
        {
            return demande != null && result.ContainsPropertyChange(d => d.Tarif.MontantDepotDeGarantie);
        }

        private bool EstChangementMontantPremierLoyer(IDemande demande, PropertyChangerResult result)
        {
            if (demande == null)
            {
                return false;
            }

            // A change to either the TTC or the HT first-rent amount counts as a change.
            return result.ContainsPropertyChange(d => d.Tarif.MontantPremierLoyerTTC)
                   || result.ContainsPropertyChange(d => d.Tarif.MontantPremierLoyerHT);
        }

        /// <summary>
        /// The provider returns null bounds when MontantPrixAchatTTC has no value or when the
        /// produit financier fails both of its product checks. The deposit minimum is then 0, and
        /// the first-rent maximum stays null when the usage type is neither private nor
        /// professional. Each bound is passed to the result, including a null one.
        /// </summary>
        private void GereBornes(IDemande demande, PropertyChangerResult result)
        {
            Double? montantDepotGarantieMinimum;
            Double? montantDepotGarantieMaximum;
            VentilationApportBornesProvider.GetMontantDepotGarantieMinimumEtMaximum(demande, out montantDepotGarantieMinimum, out montantDepotGarantieMaximum);

            Double? montantPremierLoyerMinimum;
            Double? montantPremierLoyerMaximum;
            VentilationApportBornesProvider.GetMontantPremierLoyerMinimumEtMaximum(demande, out montantPremierLoyerMinimum, out montantPremierLoyerMaximum);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.MontantDepotGarantieTTCMinimum, demande, montantDepotGarantieMinimum);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.MontantDepotGarantieTTCMaximum, demande, montantDepotGarantieMaximum);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.MontantPremierLoyerTTCMinimum, demande, montantPremierLoyerMinimum);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.MontantPremierLoyerTTCMaximum, demande, montantPremierLoyerMaximum);
        }

        private void GereFlagMontantApportModifiable(IDemande demande, PropertyChangerResult result)
        {
            // The apport is editable exactly when the structure financière is not the
            // all-identical-rents kind.
            Boolean estModifiable = !ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere);

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.EstMontantApportModifiable, demande, estModifiable);
        }

        /// <summary>
        /// For a classique structure, the deposit is editable only if the apport flag on the
        /// demande is true and MontantApportTTC has a value. For identical rents, it needs a
        /// purchase price above zero, and a missing price counts as 0, so it gives false. Any other
        /// structure gives false.
        /// </summary>
        private void GereFlagMontantDepotGarantieModifiable(IDemande demande, PropertyChangerResult result)
        {
            Boolean estModifiable = false;
            if (ReferentielRepository.StructureFinanciereRepository.EstClassique(demande.Tarif.StructureFinanciere))
            {
                estModifiable = demande.MetaDonneesVentilationApport.EstMontantApportModifiable && demande.Tarif.MontantApportTTC.HasValue;
            }
            else if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
            {
                estModifiable = demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() > 0;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.EstMontantDepotGarantieModifiable, demande, estModifiable);
        }

        /// <summary>
        /// This is the same as the deposit rule for a classique structure. Every other structure,
        /// including the identical-rents branch, gives false.
        /// </summary>
        private void GereFlagMontantPremierLoyerModifiable(IDemande demande, PropertyChangerResult result)
        {
            Boolean estModifiable = false;
            if (ReferentielRepository.StructureFinanciereRepository.EstClassique(demande.Tarif.StructureFinanciere))
            {
                estModifiable = demande.MetaDonneesVentilationApport.EstMontantApportModifiable && demande.Tarif.MontantApportTTC.HasValue;
            }
            else if (ReferentielRepository.StructureFinanciereRepository.EstTousLoyersIdentiques(demande.Tarif.StructureFinanciere))
            {
                estModifiable = false;
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesVentilationApport.EstMontantPremierLoyerModifiable, demande, estModifiable);
        }
        /// <summary>
        /// The two later flag methods read EstMontantApportModifiable from the demande, which is
        /// the same property the first call passes to the result, so these three calls are kept in
        /// this order.
        /// </summary>
        protected void GereFlags(IDemande demande, PropertyChangerResult result)
        {
            this.GereFlagMontantApportModifiable(demande, result);
            this.GereFlagMontantDepotGarantieModifiable(demande, result);
            this.GereFlagMontantPremierLoyerModifiable(demande, result);
        }

        /// <summary>
        /// An adjustment is requested when either the per-period or the global prestation TTC
        /// amount changed.
        /// </summary>
        private bool NecessiteAjustementVentilation(IDemande demande, PropertyChangerResult result)
        {
            return demande != null && (result.ContainsPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC)
                || result.ContainsPropertyChange(d => d.MetaDonneesPolitiquePrestation.MontantPrestationGlobalTTC));
        }

        /// <summary>
        /// A full split needs both a purchase price and an apport. It is triggered either on first
        /// entry of the price, or by a change to any of the listed tarif, usage or contractant
        /// properties.
        /// </summary>
        private bool NecessiteVentilation(IDemande demande, PropertyChangerResult result)
        {
            if (demande == null)
            {
                return false;
            }

            if (!demande.Bien.MontantPrixAchatTTC.HasValue
                || !demande.Tarif.MontantApportTTC.HasValue)
            {
                return false;
            }

            // First-entry case, for example a price just set to 20000 with an apport of 3000, and
            // neither a first rent nor a deposit present, gives true. If a deposit already exists,
            // a price change alone does not trigger a split.
            if (!demande.Tarif.MontantPremierLoyerTTC.HasValue
                && !demande.Tarif.MontantDepotDeGarantie.HasValue
                && result.ContainsPropertyChange(d => d.Bien.MontantPrixAchatTTC))
            {
                return true;
            }

            if (result.ContainsPropertyChange(d => d.Tarif.MontantApportTTC)
                || result.ContainsPropertyChange(d => d.Tarif.MontantApportHT)
                || result.ContainsPropertyChange(d => d.Tarif.ProduitFinancier)
                || result.ContainsPropertyChange(d => d.Tarif.TypeFinancement)
                || result.ContainsPropertyChange(d => d.Tarif.TypeEngagementReprise)
                || result.ContainsPropertyChange(d => d.Tarif.StructureFinanciere)
                || result.ContainsPropertyChange(d => d.Bien.TypeUsage)
                || result.ContainsPropertyChange(d => d.Contractant.TypeContractant))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scans the gestionnaires in list order and keeps the first one that accepts the demande,
        /// logging its type name at debug level. It returns false, with a null out value, when none
        /// accepts.
        /// </summary>
        private Boolean TryGetGestionnaireVentilationApport(IDemande demande, out IGestionnaireVentilationApport gestionnaireApport)
        {
            gestionnaireApport = null;

            foreach (IGestionnaireVentilationApport gestionnaire in GestionnairesVentilationApport)
            {
                if (gestionnaire.EstGestionnaireVentilationApportPourDemande(demande))
                {
                    gestionnaireApport = gestionnaire;
                    LoggerMetier.Logger.Debug(m => m("Le IGestionnaireVentilationApport est de type '{0}'", gestionnaire.GetType().Name));
                    break;
                }
            }

            return gestionnaireApport != null;
        }
    }
}
