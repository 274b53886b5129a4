/*
 * Drives the transfer of the current pricing to the agency. It first saves the pricing, then has
 * the server check it and start the transfer, then polls on a System.Timers.Timer until a
 * recommendation is ready, an error occurs, or the maximum wait is reached. Every outcome reaches
 * subscribers through TransfertVersAgenceTermine; the other two events mark the intermediate
 * steps. The current GestionnaireAffaire, the accumulated wait and the last TransfertResult are
 * instance state shared by the start method and the timer callback, and each new start resets
 * them. Private service wrappers turn server replies and exceptions into TransfertResult flags,
 * which both the start method and the callback branch on.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Timers;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;
using Timer = System.Timers.Timer;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    [InversionOfControlComponent]
    public class TransfertTarificationVersAgenceManager
    {
        #region Evènements

        /// <summary>
        /// Raised after the server-side check succeeds and just before the one-way start call is
        /// sent.
        /// </summary>
        public event EventHandler<EventArgs> TransfertVersAgenceDemarre;

        /// <summary>
        /// Raised only when the save gave the pricing an identifier it did not have before.
        /// </summary>
        public event EventHandler<EventArgs> TransfertVersAgenceTarificationSauvegardee;

        /// <summary>
        /// Carries the final outcome of a transfer attempt, whether it ended in success, error or
        /// timeout. No SynchronizingObject is set on the timer, so when the outcome comes from the
        /// polling callback it is raised on a thread-pool thread.
        /// </summary>
        public event EventHandler<TransfertVersAgenceTermineEventArgs> TransfertVersAgenceTermine;

        protected void OnTransfertVersAgenceDemarre(EventArgs e)
        {
            // Copying the delegate to a local stops a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = TransfertVersAgenceDemarre;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnTransfertVersAgenceTarificationSauvegardee(EventArgs e)
        {
            var handler = TransfertVersAgenceTarificationSauvegardee;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnTransfertVersAgenceTermine(TransfertVersAgenceTermineEventArgs e)
        {
            var handler = TransfertVersAgenceTermine;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Set by the start method and read again by the timer callback, which works on the same
        /// affair.
        /// </summary>
        private GestionnaireAffaire GestionnaireAffaire { get; set; }

        /// <summary>
        /// Overwritten at each step; the callback and the start method branch on the most recent
        /// value.
        /// </summary>
        private TransfertResult LastTransfertResult { get; set; }

        /// <summary>
        /// The sum of timer intervals in milliseconds, not wall-clock time, so the duration of each
        /// server call is not counted.
        /// </summary>
        private double TempsAttenteEcoule { get; set; }
        #endregion

        #region Membres privés

        /// <summary>
        /// AutoReset is left at its default, so the callback disables the timer on entry and
        /// re-enables it only when polling should continue.
        /// </summary>
        private readonly Timer Timer = new Timer();

        #endregion

        #region Constructeur

        /// <summary>
        /// Throws ArgumentNullException for any missing dependency. The reference parameters read
        /// here are in seconds and are converted to milliseconds.
        /// </summary>
        public TransfertTarificationVersAgenceManager(IServiceMetierTelefi serviceMetierTelefi, IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            ServiceMetierTelefi = serviceMetierTelefi;
            ReferentielRepository = referentielRepository;
            TelefiGlobalContext = telefiGlobalContext;

            // Initialiser intervalle entre deux vérifications:
            double tempsAttenteEntreDeuxVerificationsMillisecondes = ReferentielRepository.ParametreContainer.GetParametreValue<double>(
                ReferentielRepository.ParametreContainer.GestionTransfertTarificationTempsAttenteEntreDeuxVerificationsPreconisationPrete, 5) * 1000;
            // With the fallback of 5 seconds the interval is 5 × 1000 = 5000 ms.
            Timer.Interval = tempsAttenteEntreDeuxVerificationsMillisecondes;

            // Initialiser le temps d'attente maximum
            this.TempsAttenteMaximum = ReferentielRepository.ParametreContainer.GetParametreValue<double>(
                ReferentielRepository.ParametreContainer.GestionTransfertTarificationTempsMaximumAttentePreconisation, 90) * 1000;

            // Abonnement à l'événement de timer
            Timer.Elapsed += VerifieSiPreconisationEstPrete;

        }

        private readonly IMoteurFinancierContextProvider MoteurFinancierContextProvider;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        private readonly ITelefiGlobalContext TelefiGlobalContext;
        /// <summary>
        /// The maximum wait in milliseconds; the fallback of 90 seconds gives 90000 ms.
        /// </summary>
        private readonly double TempsAttenteMaximum;

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Requires a non-null affair. The possible paths are: the save fails, so Termine is raised
        /// with an error; the save reports the recommendation as already ready, so the status is
        /// read once and Termine is raised; or the save succeeds, so the server check and start run
        /// and polling begins. If the server check fails, its exception leaves this method after
        /// Termine has been raised.
        /// </summary>
        public void DemarreTransfertTarificationVersAgence(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire == null)
            {
                throw new ArgumentNullException("gestionnaireAffaire");
            }

            // Initialisation:
            GestionnaireAffaire = gestionnaireAffaire;
            // Resets the wait counter and stops any earlier polling, so a restarted transfer does
            // not inherit ticks from the previous one.
            TempsAttenteEcoule = 0;
            Timer.Enabled = false;
            Timer.Stop();


            Logger.Trace(m => m("Démarrage du transfert vers l'agence de la tarification n°{0}", GestionnaireAffaire.Demande.Tarif.Identifiants.Id));

            // Sauvegarde de la tarification avant de transférer:
            TarifIdentifiant tarifIdentifiantAvantSauvegarde = GestionnaireAffaire.Demande.Tarif.Identifiants;
            // Identifiers are captured before and after the save because the save may assign the
            // pricing its identifier.
            LastTransfertResult = SauvegardeTarificationAvantTransfert();
            TarifIdentifiant tarifIdentifiantApresSauvegarde = GestionnaireAffaire.Demande.Tarif.Identifiants;

            // Traitement des retours:
            if (LastTransfertResult.EstEnErreur || !LastTransfertResult.EstTarificationSauvegardee)
            {
                Logger.Trace(m => m("Le transfert de la tarification n°{0} est arrété suite à une erreur lors de la sauvegarde de la tarification avant le transfert", tarifIdentifiantApresSauvegarde.Id));

                // An error, or a save that did not happen, ends the transfer at once with no
                // server call.
                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: false, estEnErreur: true, retourPreconisation: LastTransfertResult.RetourPreconisation, message: LastTransfertResult.Message);
                OnTransfertVersAgenceTermine(eventArgs);
            }
            else if (LastTransfertResult.EstPreconisationPrete)
            {
                // This branch is reached when the save raised business code OPV_1001. The status
                // is then read once, with no polling.
                Logger.Trace(m => m("La préconisation pour la tarification n°{0} est prête suite à la sauvegarde de la tarification avant le transfert", tarifIdentifiantApresSauvegarde.Id));

                LastTransfertResult = ServiceMetierTelefiGetTransfertTarificationVersAgenceStatut();
                Logger.Trace(m => m("La préconisation pour la tarification n°{0} est {1}", tarifIdentifiantApresSauvegarde.Id, LastTransfertResult.RetourPreconisation != null ? LastTransfertResult.RetourPreconisation.LibellePreconisation ?? "<null>" : "<null>"));
                // Here a recommendation that is not ready is reported as an error instead of being
                // polled, because the error flag is simply the negation of readiness.
                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: LastTransfertResult.EstPreconisationPrete, estEnErreur: !LastTransfertResult.EstPreconisationPrete, retourPreconisation: LastTransfertResult.RetourPreconisation, message: LastTransfertResult.Message);
                OnTransfertVersAgenceTermine(eventArgs);
            }
            else
            {
                if (LastTransfertResult.EstTarificationSauvegardee)
                {
                    // The saved event fires only on the transition from no identifier to an
                    // identifier, not on later re-saves of an existing pricing.
                    if ((tarifIdentifiantApresSauvegarde.AId && !tarifIdentifiantAvantSauvegarde.AId))
                    {
                        OnTransfertVersAgenceTarificationSauvegardee(EventArgs.Empty);
                    }

                    Logger.Trace(m => m("Tentative de démarrage du transfert vers l'agence de la tarification n°{0}", tarifIdentifiantApresSauvegarde.Id));

                    // On failure this raises Termine itself and rethrows, so the Demarre event and
                    // the start call below are skipped.
                    ServiceMetierTelefiControlerAvantTransfertAgence();

                    OnTransfertVersAgenceDemarre(EventArgs.Empty);

                    // The start call is one-way, so success here only means the request was sent;
                    // readiness is learned by polling.
                    LastTransfertResult = ServiceMetierTelefiDemarreTransfertTarificationVersAgence();

                    if (LastTransfertResult.EstEnErreur)
                    {
                        Logger.Trace(m => m("Le transfert de la tarification n°{0} est arrété suite à une erreur lors du démarrage du transfert vers l'agence sur le serveur", tarifIdentifiantApresSauvegarde.Id));
                        var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: false, estEnErreur: true, retourPreconisation: LastTransfertResult.RetourPreconisation, message: LastTransfertResult.Message);
                        OnTransfertVersAgenceTermine(eventArgs);
                    }
                    else
                    {
                        Logger.Trace(m => m("Le transfert de la tarification n°{0} est en cours: attente de la préconisation", tarifIdentifiantApresSauvegarde.Id));

                        // The first status check happens one interval after this, for example 5000
                        // ms with the default parameter.
                        Timer.Enabled = true;
                        Timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pricing and encodes the result as (saved, ready, error). Exceptions are caught
        /// and turned into flags, so this method never throws.
        /// </summary>
        private TransfertResult SauvegardeTarificationAvantTransfert()
        {
            try
            {
                // Sauvegarde:
                GestionnaireAffaire.SauvegarderTarification();

                Logger.Trace(m => m("La tarification en cours a été sauvegardée avant le transfert agence"));

                // The normal success result: saved, not yet ready, no error. The message includes
                // the pricing identifier taken after the save.
                return new TransfertResult(true, false, false, null, string.Format(Resources.GlobalResources.Sauvegarde_Tarif_OK, GestionnaireAffaire.Demande.Tarif.Identifiants.Id));
            }
            catch (BusinessException ex)
            {
                Logger.Warn("Une erreur métier est survenue lors de la sauvegarde de la tarification en cours avant le transfert en agence", ex);

                var estTarificationSauvegardee = false;
                var estEnErreur = true;
                var estPreconisationPrete = false;
                var message = Resources.GlobalResources.Transfert_Tarif_Erreur;

                // Business code OPV_1001 is treated as saved with the recommendation already
                // ready, which sends the start method into its direct status-read branch.
                if (string.Equals(ex.Code, "OPV_1001"))
                {
                    estTarificationSauvegardee = true;
                    estEnErreur = false;
                    estPreconisationPrete = true;
                    message = Resources.GlobalResources.Transfert_Tarif_En_Cours;
                }

                return new TransfertResult(estTarificationSauvegardee, estPreconisationPrete, estEnErreur, null, message);
            }
            catch (Exception e)
            {
                Logger.Warn("Une erreur est survenue lors de la sauvegarde de la tarification en cours avant le transfert en agence", e);
                // Any non-business exception means nothing was saved, and the transfer stops.
                return new TransfertResult(false, false, true, null, Resources.GlobalResources.Transfert_Tarif_Erreur);
            }
        }

        /// <summary>
        /// Contrôle la tarification côté serveur avant de démarre le transfert
        /// </summary>
        private void ServiceMetierTelefiControlerAvantTransfertAgence()
        {
            // Checks the pricing on the server before the transfer starts. Unlike the other
            // wrappers, this one raises Termine itself and lets the exception propagate.
            Utilisateur utilisateur = GestionnaireAffaire.Demande.Utilisateur;
            TarifIdentifiant tarifIdentifiant = GestionnaireAffaire.Demande.Tarif.Identifiants;
            Logger.Trace(m => m("Controle de la tarification n°{0} avant transfert Agence", tarifIdentifiant.Id));
            try
            {
                ServiceMetierTelefi.MontageDossierControlerAvantTransfertAgence(utilisateur, tarifIdentifiant);
            }
            catch (Exception e)
            {
                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: false, estEnErreur: true, retourPreconisation: null, message: e.Message);
                OnTransfertVersAgenceTermine(eventArgs);
                // Rethrowing after Termine lets DemarreTransfertTarificationVersAgence abort
                // without raising the Demarre event.
                throw e;
            }
        }

        /// <summary>
        /// Sends the one-way start request. An exception becomes an error result that still has the
        /// saved flag set, since the save had already succeeded.
        /// </summary>
        private TransfertResult ServiceMetierTelefiDemarreTransfertTarificationVersAgence()
        {
            try
            {
                // Démarrage du transfert vers l'agence

                var utilisateur = GestionnaireAffaire.Demande.Utilisateur;
                var tarifIdentifiant = GestionnaireAffaire.Demande.Tarif.Identifiants;

                ServiceMetierTelefi.MontageDossierDemarreTransfertVersAgenceOneWay(utilisateur, tarifIdentifiant);

                Logger.Trace(m => m("Démarrage du transfert en agence de la tarification n°{0} sur le serveur effectué", tarifIdentifiant.Id));

                return new TransfertResult(true, false, false, null, Resources.GlobalResources.Transfert_Tarif_En_Cours);
            }
            catch (Exception e)
            {
                Logger.Warn("Une erreur est survenue lors du démarrage du transfert en agence de la tarification", e);
                return new TransfertResult(true, false, true, null, Resources.GlobalResources.Transfert_Tarif_Erreur);
            }
        }

        /// <summary>
        /// Reads the server status once. It returns ready with the recommendation attached; not
        /// ready without an error, so polling continues; or an error. It never throws.
        /// </summary>
        private TransfertResult ServiceMetierTelefiGetTransfertTarificationVersAgenceStatut()
        {
            try
            {
                // Obtention du retour de la préconisation

                Utilisateur utilisateur = GestionnaireAffaire.Demande.Utilisateur;
                TarifIdentifiant tarifIdentifiant = GestionnaireAffaire.Demande.Tarif.Identifiants;

                RetourPreconisation preconisation = ServiceMetierTelefi.MontageDossierGetTransfertVersAgenceStatut(utilisateur, tarifIdentifiant);

                Logger.Trace(m => m("Le retour du transfert agence de la tarification n°{0} donne pour statut '{1}' et comme préconisation '{2}'.",
                                    tarifIdentifiant.Id, preconisation.CodeStatutTarification ?? "<null>", preconisation.LibellePreconisation ?? "<null>"));

                // For the "NON PRETE" label, the same false value is passed as both the ready flag
                // and the error flag, so the result is neither ready nor in error and the callback
                // keeps waiting.
                if (preconisation.LibellePreconisation == "NON PRETE")
                {
                    bool preconisationPrete = false;
                    return new TransfertResult(true, preconisationPrete, preconisationPrete, null, Resources.GlobalResources.Transfert_Tarif_Erreur);
                }

                // Only this path attaches a recommendation, and its message is null.
                return new TransfertResult(true, true, false, preconisation, null);
            }
            catch (BusinessException ex)
            {
                Logger.Warn("Une erreur métier est survenue lors de la récupération du statut du transfert en agence de la tarification", ex);

                var estEnErreur = true;
                // Business code OPV_PRECONONPRETE means "not ready yet" rather than a failure, so
                // polling goes on; every other business code stops the transfer.
                if (string.Equals(ex.Code, "OPV_PRECONONPRETE"))
                {
                    estEnErreur = false;
                }

                return new TransfertResult(true, false, estEnErreur, null, Resources.GlobalResources.Transfert_Tarif_Erreur);

            }
            catch (Exception e)
            {
                Logger.Warn("Une erreur est survenue lors de la récupération du statut du transfert en agence de la tarification", e);
                return new TransfertResult(true, false, true, null, Resources.GlobalResources.Transfert_Tarif_Erreur);
            }
        }
        #endregion

        #region Callbacks sur les événements

        /// <summary>
        /// Runs on each timer tick. Readiness is tested first, then an error, then the timeout, and
        /// otherwise the next tick is scheduled.
        /// </summary>
        private void VerifieSiPreconisationEstPrete(object sender, ElapsedEventArgs e)
        {
            // Disabled first so that a slow status call cannot overlap the next tick.
            Timer.Enabled = false;

            // With the defaults, the 18th tick brings the total to 18 × 5000 = 90000 ms, which
            // reaches the 90000 ms limit and ends the transfer, unless that same tick found the
            // recommendation ready or in error.
            TempsAttenteEcoule = TempsAttenteEcoule + Timer.Interval;

            TarifIdentifiant tarifIdentifiant = GestionnaireAffaire.Demande.Tarif.Identifiants;

            Logger.Trace(m => m("Tentative de récupération de la préconisation pour la tarification n°{0} après {1}ms d'attente", tarifIdentifiant.Id, TempsAttenteEcoule));

            // A ready result or an error on this tick takes priority over the timeout check below.
            LastTransfertResult = ServiceMetierTelefiGetTransfertTarificationVersAgenceStatut();
            if (LastTransfertResult.EstPreconisationPrete)
            {
                Timer.Stop();

                Logger.Trace(m => m("La préconisation pour la tarification n°{0} est prête et vaut '{1}'", tarifIdentifiant.Id, LastTransfertResult.Message));

                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: true, estEnErreur: false, retourPreconisation: LastTransfertResult.RetourPreconisation, message: LastTransfertResult.Message);
                OnTransfertVersAgenceTermine(eventArgs);
            }
            else if (LastTransfertResult.EstEnErreur)
            {
                Timer.Stop();

                Logger.Trace(m => m("Le transfert de la tarification n°{0} est arrété suite à une erreur lors de la récupération de la préconisation du transfert vers l'agence", tarifIdentifiant.Id));

                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: false, estEnErreur: true, retourPreconisation: LastTransfertResult.RetourPreconisation, message: LastTransfertResult.Message);
                OnTransfertVersAgenceTermine(eventArgs);
            }
            else if (TempsAttenteEcoule >= TempsAttenteMaximum)
            {
                Timer.Stop();

                Logger.Trace(m => m("Le transfert de la tarification n°{0} est arrété car le délai maximum d'attente de la préconisation ({1}ms) a été atteint", tarifIdentifiant.Id, TempsAttenteMaximum));

                // A timeout is reported as an error with no recommendation and with a dedicated
                // message.
                var eventArgs = new TransfertVersAgenceTermineEventArgs(affaireTransferee: false, estEnErreur: true, retourPreconisation: null, message: Resources.GlobalResources.Transfert_Tarif_Delai_Preco_Max_Depasse);
                OnTransfertVersAgenceTermine(eventArgs);
            }
            else
            {
                Logger.Trace(m => m("La préconisation pour la tarification n°{0} n'est pas encore prête", tarifIdentifiant.Id));
                // Re-enabling the timer restarts a full interval before the next check.
                Timer.Enabled = true;
            }
        }

        #endregion

        #region Logger

        /// <summary>
        /// A single logger shared by all instances, named after the declaring type.
        /// </summary>
        private static readonly ILog Logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion


        #region TransfertResult class

        /// <summary>
        /// An immutable set of flags passed between the save, control, start and status wrappers
        /// and their callers.
        /// </summary>
        [DebuggerDisplay("TransfertResult[EstTarificationSauvegardee={EstTarificationSauvegardee} / EstPreconisationPrete={EstPreconisationPrete} / EstEnErreur={EstEnErreur} / Message={Message}]")]
        private class TransfertResult
        {
            /// <summary>
            /// The boolean parameter order is saved, ready, error; the positional calls above
            /// depend on this order.
            /// </summary>
            public TransfertResult(bool estTarificationSauvegardee, bool estPreconisationPrete, bool enErreur, RetourPreconisation retourPreconisation, string message)
            {
                EstTarificationSauvegardee = estTarificationSauvegardee;
                EstPreconisationPrete = estPreconisationPrete;
                EstEnErreur = enErreur;
                RetourPreconisation = retourPreconisation;
                Message = message;
            }

            public bool EstEnErreur { get; private set; }

            public bool EstPreconisationPrete { get; private set; }

            public bool EstTarificationSauvegardee { get; private set; }

            public string Message { get; private set; }

            public RetourPreconisation RetourPreconisation { get; private set; }
        }

        #endregion
    }
}
