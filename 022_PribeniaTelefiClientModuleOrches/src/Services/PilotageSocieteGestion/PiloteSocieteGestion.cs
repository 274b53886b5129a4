/*
 * Chooses the management company of a request and stores it on MetaDonneesSocieteGestion through
 * PropertyChangerResult, which records a change only when the value differs. A company already set
 * is kept when it is forced or when none of Marche, Apporteur, Bien.Marque or Bien.EtatVehicule
 * appear among the recorded changes. Otherwise its code comes from local assignment rules when
 * StopperAffectationProduction is active, or from the production-assignment business service; both
 * use the brand and whether the vehicle is new. Loading a saved tariff instead copies the company
 * and its forced flag from the conversion metadata.
 */
using System;
using System.Reflection;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageSocieteGestion
{
    /// <summary>
    /// Détermine la société de gestion de la demande, sur le modèle du pilote du réseau : par les règles
    /// d'affectation locales quand l'affectation de production est stoppée, sinon par le service
    /// d'affectation de production.
    /// </summary>
    [InversionOfControlComponent(LifeCycle = ComponentLifeCycle.Singleton)]
    public class PiloteSocieteGestion
    {
        /// <summary>
        /// Trace and Debug messages are built inside lambdas, so formatting runs only when that log
        /// level is enabled.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IGestionnaireServiceMetier GestionnaireServiceMetier;

        public PiloteSocieteGestion(IReferentielRepository referentielRepository, IGestionnaireServiceMetier gestionnaireServiceMetier)
        {
            // Both dependencies are required; a null one fails at construction instead of during a
            // determination.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (gestionnaireServiceMetier == null)
            {
                throw new ArgumentNullException("gestionnaireServiceMetier");
            }

            ReferentielRepository = referentielRepository;
            GestionnaireServiceMetier = gestionnaireServiceMetier;
        }

        /// <summary>
        /// Reprend la société de gestion et son forçage du tarif sauvegardé, sans la recalculer.
        /// </summary>
        public void ChargementSocieteGestionTarifSauvegarde(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // The code comes from MetaDonneesConversionTarif, then the repository turns it into
            // the company object.
            var societeGestion = this.ReferentielRepository.SocietesGestion.Get(demande.MetaDonneesConversionTarif.SocieteGestionCode);
            // When the company changes, the parent MetaDonneesSocieteGestion path is recorded too,
            // so checks on the whole metadata object, not only on the nested path, see the change.
            if (proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesSocieteGestion.SocieteGestion, demande, societeGestion))
            {
                proprietesChangees.AddPropertyChange(d => d.MetaDonneesSocieteGestion);
            }
            // The forced flag is restored on its own; its change records only its own path, not
            // the parent.
            proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesSocieteGestion.EstSocieteGestionForcee, demande, demande.MetaDonneesConversionTarif.EstSocieteGestionForcee);
        }

        public void DetermineSocieteGestionSiNecessaire(IDemande demande)
        {
            // With a fresh, empty result DoitDeterminerSocieteGestion is false, so an existing
            // company is kept and only a request without one gets a computed company; the changes
            // recorded here are discarded.
            this.DetermineSocieteGestionSiNecessaire(demande, new PropertyChangerResult());
        }

        public void DetermineSocieteGestionSiNecessaire(IDemande demande, PropertyChangerResult proprietesChangees)
        {
            // Both arguments are checked first, since the early-exit test reads both.
            if (demande == null)
            {
                throw new ArgumentNullException("demande");
            }
            if (proprietesChangees == null)
            {
                throw new ArgumentNullException("proprietesChangees");
            }

            // Une société de gestion forcée, ou déjà déterminée sans changement des données qui la fondent, reste.
            if (demande.MetaDonneesSocieteGestion.ASocieteGestion
                && (demande.MetaDonneesSocieteGestion.EstSocieteGestionForcee || !this.DoitDeterminerSocieteGestion(proprietesChangees)))
            {
                Logger.Trace(m => m("Il n'est pas nécessaire de déterminer la société de gestion à utiliser, elle reste: '{0}'.", demande.MetaDonneesSocieteGestion.SocieteGestion.Code));
                return;
            }

            // EstNeuf receives null when the request has no asset; the flag then selects "N"/"O"
            // for the local rules and "Neuf"/"Occasion" for the service.
            var estNeuf = this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien?.EtatVehicule);
            // A missing asset or brand gives a null code, which the local rules receive as is
            // while the service call gets an empty string.
            var marqueCode = demande.Bien?.Marque?.Code;
            string societeGestionCode;
            if (this.ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.StopperAffectationProduction))
            {
                // The local context takes the market code, the whole Apporteur object, the
                // one-letter vehicle state and the brand code.
                var contexte = new DeterminationSocieteGestionContexte
                               {
                                   MarcheCode = demande.Marche?.Code,
                                   Apporteur = demande.Apporteur,
                                   EtatVehiculeCode = estNeuf ? "N" : "O",
                                   MarqueCode = marqueCode
                               };
                societeGestionCode = SocieteGestion.DetermineSocieteGestion(contexte);
            }
            else
            {
                // The service also receives the user and the Apporteur's CodeConcession, null when
                // there is no Apporteur; only CodeSocieteGestion is kept from its answer.
                societeGestionCode = this.GestionnaireServiceMetier.CalculerAffectationProduction(demande.Utilisateur, demande.Apporteur?.CodeConcession,
                                                                                                    marqueCode ?? string.Empty, estNeuf ? "Neuf" : "Occasion").CodeSocieteGestion;
            }

            // Both branches end here: the code, possibly null, is resolved to a company object
            // before being stored, with the same parent-path notification as for a saved tariff.
            var societeGestion = this.ReferentielRepository.SocietesGestion.Get(societeGestionCode);
            if (proprietesChangees.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesSocieteGestion.SocieteGestion, demande, societeGestion))
            {
                proprietesChangees.AddPropertyChange(d => d.MetaDonneesSocieteGestion);
            }

            // The log shows "<null>" when neither source produced a code.
            Logger.Debug(m => m("La société de gestion à utiliser est '{0}'.", societeGestionCode ?? "<null>"));
        }

        /// <summary>
        /// Le marché, l'apporteur, la marque et l'état du bien fondent la société de gestion.
        /// </summary>
        protected bool DoitDeterminerSocieteGestion(PropertyChangerResult proprietesChangees)
        {
            // Any one of these four recorded paths is enough to recompute; other recorded changes
            // leave an existing company in place.
            return proprietesChangees.ContainsPropertyChange(d => d.Marche)
                || proprietesChangees.ContainsPropertyChange(d => d.Apporteur)
                || proprietesChangees.ContainsPropertyChange(d => d.Bien.Marque)
                || proprietesChangees.ContainsPropertyChange(d => d.Bien.EtatVehicule);
        }
    }
}
