/*
 * Holds the shared session context of the client: the connected user and any override of it, the
 * server environment, the screen mode, the connected or disconnected state, a test flag, and the
 * current scope for building a dossier (concession, market, management company, network,
 * acquisition channel and sales intermediary). Setter methods check rights and arguments, assign
 * the private-set properties, log, and then raise the matching event synchronously, so subscribers
 * read the new state. Most mode flags are not stored. They are recomputed on each read from the
 * current user's rights and from which scope properties are set. For that reason every scope
 * property must be assigned before an event is raised. Several setters return without raising
 * anything when the state would not change.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Common.Logging;
using System;
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.Core.Services
{


    /// <summary>
    /// The attribute declares a Singleton life cycle and an Interfaces service type for the
    /// inversion-of-control container. All state and events here therefore belong to one shared
    /// instance, reached through ITelefiGlobalContext and IEnvironnementServeurProvider.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Interfaces)]
    public class TelefiGlobalContext : ITelefiGlobalContext, IEnvironnementServeurProvider
    {
        /// <summary>
        /// A new context starts connected, with an unknown environment and a standard screen. It
        /// has no user, no scope, no personalisation and test mode off.
        /// </summary>
        public TelefiGlobalContext()
        {
            // The backing field is written directly instead of going through PasseEnModeConnecte,
            // so no ConnectionModeChanged event is raised during construction.
            this._estEnModeConnecteAuServiceMetierTelefi = true;
            this.EnvironnementServeurEnCours = EnvironnementServeur.Inconnu;
            this.ModeEcranEnCours = ModeEcran.Standard;
        }

        /// <summary>
        /// Raised only by PasseEnModeConnecte and PasseEnModeDeconnecte, and only when the state
        /// actually switches.
        /// </summary>
        public event EventHandler<ConnectionModeChangedEventArgs> ConnectionModeChanged;

        /// <summary>
        /// Raised at most once with a known environment, because DefinitEnvironnementServeur
        /// ignores every call after the environment has become known.
        /// </summary>
        public event EventHandler<EnvironnementServeurChangedEventArgs> EnvironnementServeurChanged;

        /// <summary>
        /// Raised only when the computed screen mode differs from the current one. Resizes that
        /// stay on the same side of the width threshold raise nothing.
        /// </summary>
        public event EventHandler<ModeEcranChangedEventArgs> ModeEcranChanged;

        public event EventHandler<ModeTestChangedEventArgs> ModeTestChanged;

        /// <summary>
        /// Raised by every PasseEnMode* method that changes the scope, with a snapshot of the nine
        /// mode flags taken after the scope has been updated.
        /// </summary>
        public event EventHandler<MontageDossierModeChangedEventArgs> MontageDossierModeChanged;

        /// <summary>
        /// Raised on every call to DefinitUtilisateurConnecte, including when the user is null or
        /// unchanged.
        /// </summary>
        public event EventHandler<UtilisateurEnCoursChangedEventArgs> UtilisateurEnCoursChanged;

        /// <summary>
        /// Each On* method checks for subscribers first, so no event args are built when nobody
        /// listens. Handlers run on the caller's thread before the calling method returns. A
        /// handler that throws lets the exception escape after the state has already changed.
        /// </summary>
        protected void OnConnectionModeChanged(Boolean estEnModeConnecter)
        {
            if (this.ConnectionModeChanged != null)
            {
                this.ConnectionModeChanged(
                    this,
                    new ConnectionModeChangedEventArgs(estEnModeConnecter));
            }
        }

        protected void OnEnvironnementServeurChanged(EnvironnementServeur environnementServeurEnCours)
        {
            if (this.EnvironnementServeurChanged != null)
            {
                var e = new EnvironnementServeurChangedEventArgs(environnementServeurEnCours);
                this.EnvironnementServeurChanged(this, e);
            }
        }

        protected void OnModeEcranChanged(ModeEcran modeEcran)
        {
            if (this.ModeEcranChanged != null)
            {
                this.ModeEcranChanged(
                    this,
                    new ModeEcranChangedEventArgs(modeEcran));
            }
        }

        protected void OnModeTestChanged(Boolean modeTestActive)
        {
            if (this.ModeTestChanged != null)
            {
                var e = new ModeTestChangedEventArgs(modeTestActive);
                this.ModeTestChanged(this, e);
            }
        }

        /// <summary>
        /// The flags reach the event args as Boolean values. Handlers therefore get the state as it
        /// was when the event was raised, even if the context changes again while they run.
        /// </summary>
        protected void OnMontageDossierModeChanged(
            Boolean estEnModeConcession,
            Boolean estEnModeAgence,
            Boolean estEnModeConcessionMultiSite,
            Boolean estEnModeAnonyme,
            Boolean estEnModePourLeCompteDe,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionInterne,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionWebDirect,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionDerogatoire)
        {
            if (this.MontageDossierModeChanged != null)
            {
                this.MontageDossierModeChanged(
                    this,
                    new MontageDossierModeChangedEventArgs(
                        estEnModeConcession,
                        estEnModeAgence,
                        estEnModeConcessionMultiSite,
                        estEnModeAnonyme,
                        estEnModePourLeCompteDe,
                        estEnModePourLeCompteDUnCanalAcquisitionInterne,
                        estEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                        estEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                        estEnModePourLeCompteDUnCanalAcquisitionDerogatoire));
            }
        }

        /// <summary>
        /// The user passed in may be null, for example when DefinitUtilisateurConnecte is called
        /// with null.
        /// </summary>
        protected void OnUtilisateurEnCoursChanged(Utilisateur utilisateur)
        {
            if (this.UtilisateurEnCoursChanged != null)
            {
                this.UtilisateurEnCoursChanged(this, new UtilisateurEnCoursChangedEventArgs(utilisateur));
            }
        }

        /// <summary>
        /// These A* properties are the null checks that guard every derived flag and every log line
        /// below, so reading a flag never dereferences an absent scope object.
        /// </summary>
        public Boolean ACanalEnCours => this.CanalEnCours != null;

        public Boolean AConcessionEnCours => this.ConcessionEnCours != null;

        public Boolean AMarcheEnCours => this.MarcheEnCours != null;

        public Boolean AReseauEnCours => this.ReseauEnCours != null;

        public Boolean ASocieteGestionEnCours => this.SocieteGestionEnCours != null;

        public Boolean ATiersIntermediaireVenteEnCours => this.TiersIntermediaireVenteEnCours != null;

        public Boolean AUtilisateurEnCours => this.UtilisateurEnCours != null;

        public ICanal CanalEnCours { get; private set; }

        public Concession ConcessionEnCours { get; private set; }

        /// <summary>
        /// This flag and the concession flags depend only on the current user, not on the scope. A
        /// scope change cannot turn them on or off, but a change of user can.
        /// </summary>
        public Boolean EstEnModeAgence => this.AUtilisateurEnCours && this.UtilisateurEnCours.EstAgence();

        /// <summary>
        /// This flag only excludes the concession and 'pour le compte de' modes. Example: a user
        /// who is not a concession and has a concession set with no canal reads false. The same
        /// user with nothing set reads true, and so does that user while a canal mode is active,
        /// since a set canal makes EstEnModePourLeCompteDe false.
        /// </summary>
        public Boolean EstEnModeAnonyme => this.AUtilisateurEnCours && this.EstEnModeConcession == false && this.EstEnModePourLeCompteDe == false;

        public Boolean EstEnModeConcession => this.AUtilisateurEnCours && this.UtilisateurEnCours.EstConcession();

        public Boolean EstEnModeConcessionMultiSite => this.AUtilisateurEnCours && this.UtilisateurEnCours.EstConcessionMultiSite();

        /// <summary>
        /// This is the only mode flag that is stored rather than derived. Only the constructor and
        /// the two PasseEnModeConnecte/PasseEnModeDeconnecte methods write it.
        /// </summary>
        public Boolean EstEnModeConnecteAuServiceMetierTelefi => this._estEnModeConnecteAuServiceMetierTelefi;

        public Boolean EstEnModeDeconnecteAuServiceMetierTelefi => this.EstEnModeConnecteAuServiceMetierTelefi == false;

        /// <summary>
        /// The canal modes also set ConcessionEnCours (the apporteur). The requirement that no
        /// canal be set is what keeps this flag false while one of them is active.
        /// </summary>
        public Boolean EstEnModePourLeCompteDe => this.PeutUtiliserModePourLeCompteDe && this.AConcessionEnCours && this.ACanalEnCours == false;

        /// <summary>
        /// Each canal flag needs three things: the matching right, a current canal, and that
        /// canal's type. If the canal is replaced by one of another type, the flag switches at
        /// once.
        /// </summary>
        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionInterne => this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne && this.ACanalEnCours && this.CanalEnCours.EstTypeInterne();

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebDirect => this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect && this.ACanalEnCours && this.CanalEnCours.EstTypeWebDirect();

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect => this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect && this.ACanalEnCours && this.CanalEnCours.EstTypeWebIndirect();

        /// <summary>
        /// This flag checks only that a canal is set and is of the derogatory type, with no right.
        /// The right is checked only when PasseEnModePourLeCompteDUnCanalAcquisitionDerogatoire is
        /// entered.
        /// </summary>
        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire => this.ACanalEnCours && this.CanalEnCours.EstTypeDerogatoire();

        /// <summary>
        /// Reads false whenever no user is set.
        /// </summary>
        public Boolean EstExpert => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserFonctionsExpertes();

        /// <summary>
        /// A plain read/write value. Callers set it freely, with no validation and no event.
        /// </summary>
        public Int64? IdTarifEnCoursModif { get; set; }

        public IMarche MarcheEnCours { get; private set; }

        /// <summary>
        /// Only DefinitResolutionEnCours changes this value.
        /// </summary>
        public ModeEcran ModeEcranEnCours { get; private set; }

        /// <summary>
        /// Null until DefinitUtilisateurPersonnalisation is first called, and never null
        /// afterwards.
        /// </summary>
        public Personnalisation PersonnalisationUtilisateur { get; private set; }

        /// <summary>
        /// Rights come from the user who first authenticated whenever an override is in place,
        /// otherwise from the current user. The environment enum name is passed upper-cased, so
        /// Production gives "PRODUCTION" and an environment never defined gives "INCONNU".
        /// </summary>
        public Boolean PeutChosirCompte => (this.UtilisateurOriginal ?? this.UtilisateurEnCours).PeutChoisirCompte(this.EnvironnementServeurEnCours.ToString().ToUpperInvariant());

        /// <summary>
        /// Every Peut* right below reads false when no user is set, and otherwise asks the current
        /// user, not the original one.
        /// </summary>
        public Boolean PeutUtiliserModeAnonyme => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModeAnonyme();

        public Boolean PeutUtiliserModeConcession => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModeConcession();

        public Boolean PeutUtiliserModePourLeCompteDe => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDe();

        public Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisition => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDUnCanalAcquisition();

        public Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne();

        public Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect();

        public Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect();

        public Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire => this.AUtilisateurEnCours && this.UtilisateurEnCours.PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire();

        /// <summary>
        /// Like the other scope properties, this can only be changed through the PasseEnMode*
        /// methods of this class.
        /// </summary>
        public IReseau ReseauEnCours { get; private set; }

        public ISocieteGestion SocieteGestionEnCours { get; private set; }

        public TiersIntermediaireVente TiersIntermediaireVenteEnCours { get; private set; }

        public Utilisateur UtilisateurEnCours { get; private set; }

        /// <summary>
        /// Kept private on the class itself. Outside code reads it only through the explicit
        /// IEnvironnementServeurProvider implementation below, which also serves as the key passed
        /// to PeutChoisirCompte.
        /// </summary>
        private EnvironnementServeur EnvironnementServeurEnCours { get; set; }


        EnvironnementServeur IEnvironnementServeurProvider.EnvironnementServeurEnCours { get { return this.EnvironnementServeurEnCours; } }


        /// <summary>
        /// Private, so other code learns of test mode only through ModeTestChanged.
        /// </summary>
        private Boolean EstModeTestActive { get; set; }

        /// <summary>
        /// Holds the user who authenticated first while an override is active, and is null
        /// otherwise. DefinitUtilisateurConnecte maintains it; PeutChosirCompte reads it.
        /// </summary>
        private Utilisateur UtilisateurOriginal { get; set; }

        /// <summary>
        /// Sets the environment once. After a known value has been stored, every later call returns
        /// at once, whatever its argument.
        /// </summary>
        public void DefinitEnvironnementServeur(String environnementServeur)
        {
            if (this.EnvironnementServeurEnCours != EnvironnementServeur.Inconnu)
                return;

            // The match is ordinal and case-sensitive. "RECETTE" gives Recette, while "Recette",
            // null or an empty string fall through to Inconnu, which leaves later calls free to
            // try again.
            if (String.Equals(environnementServeur, "PRODUCTION", StringComparison.Ordinal))
                this.EnvironnementServeurEnCours = EnvironnementServeur.Production;
            else if (String.Equals(environnementServeur, "RECETTE", StringComparison.Ordinal))
                this.EnvironnementServeurEnCours = EnvironnementServeur.Recette;
            else if (String.Equals(environnementServeur, "INTEGRATION", StringComparison.Ordinal))
                this.EnvironnementServeurEnCours = EnvironnementServeur.Integration;
            else if (String.Equals(environnementServeur, "DYNAMIQUE", StringComparison.Ordinal))
                this.EnvironnementServeurEnCours = EnvironnementServeur.Dynamique;
            else
                this.EnvironnementServeurEnCours = EnvironnementServeur.Inconnu;

            // An unrecognised value raises no event, so subscribers never receive Inconnu from
            // this method.
            if (this.EnvironnementServeurEnCours != EnvironnementServeur.Inconnu)
                this.OnEnvironnementServeurChanged(this.EnvironnementServeurEnCours);
        }

        /// <summary>
        /// Chooses between the standard and UHD screen modes from the window width multiplied by
        /// its horizontal scale factor. Height is used only in the log line.
        /// </summary>
        public void DefinitResolutionEnCours(Double width, Double height, Double matrixM11, Double matrixM22)
        {
            var widthAdjusted = width * matrixM11;
            var heighAdjusted = height * matrixM22;

            // The threshold is inclusive. Example: width 1200 with M11 1.5 gives 1800, which is
            // UHD. Width 1280 with M11 1.25 gives 1600, which is Standard.
            var modeEcran = widthAdjusted >= 1800d ? ModeEcran.UHD : ModeEcran.Standard;
            // The message is built through a lambda, so formatting costs nothing unless debug
            // logging is enabled for this logger.
            Logger.Debug(m => m("Résolution actuelle de la fenêtre: Width={0} / Height={1} / MatrixM11={2} / MatrixM22={3} / WidthAdjusted={4} / HeightAdjusted={5} => ModeEcran={6}",
                width, height, matrixM11, matrixM22, widthAdjusted, heighAdjusted, modeEcran));

            // An unchanged mode returns before the assignment, so repeated resize notifications
            // raise no event.
            if (this.ModeEcranEnCours == modeEcran)
                return;

            this.ModeEcranEnCours = modeEcran;
            this.OnModeEcranChanged(this.ModeEcranEnCours);
        }

        /// <summary>
        /// Replaces the current user and keeps track of the first-authenticated user across
        /// overrides. Trace: logging in as A leaves Original null. Overriding with B sets Original
        /// to A. Overriding with C keeps Original A. Going back to A clears Original.
        /// </summary>
        public void DefinitUtilisateurConnecte(Utilisateur utilisateur)
        {
            // Original is captured from the previous current user, so this step must run before
            // the assignment below. On the first login the previous user is null and Original
            // stays null.
            if (this.UtilisateurOriginal == null)
                this.UtilisateurOriginal = this.UtilisateurEnCours;
            else if(utilisateur != null && String.Equals(this.UtilisateurOriginal.Login, utilisateur.Login, StringComparison.Ordinal))
                this.UtilisateurOriginal = null;

            this.UtilisateurEnCours = utilisateur;

            Logger.Debug(m => m("Utilisateur en cours a changé: Login='{0}'", this.AUtilisateurEnCours ? this.UtilisateurEnCours.Login : "<null>"));
            // The event is raised even when the same user is set again, or when null is set.
            this.OnUtilisateurEnCoursChanged(this.UtilisateurEnCours);
        }

        /// <summary>
        /// A null argument is replaced by a new default Personnalisation, so readers never see null
        /// after this call. No event is raised.
        /// </summary>
        public void DefinitUtilisateurPersonnalisation(Personnalisation personnalisation)
        {
            if (personnalisation == null)
                personnalisation = new Personnalisation();

            this.PersonnalisationUtilisateur = personnalisation;
        }

        /// <summary>
        /// Idempotent: a call while test mode is already on returns before logging and raises no
        /// event.
        /// </summary>
        public void ModeTestActive()
        {
            if (this.EstModeTestActive)
                return;

            Logger.Info(m => m("Mode test en production activé"));
            this.EstModeTestActive = true;
            this.OnModeTestChanged(this.EstModeTestActive);
        }

        /// <summary>
        /// The mirror of ModeTestActive. It logs and raises ModeTestChanged(false) only when test
        /// mode was on.
        /// </summary>
        public void ModeTestDesactive()
        {
            if (this.EstModeTestActive == false)
                return;

            Logger.Info(m => m("Mode test en production désactivé"));
            this.EstModeTestActive = false;
            this.OnModeTestChanged(this.EstModeTestActive);
        }

        /// <summary>
        /// Switches to the anonymous scope: market, management company and network with no
        /// concession and no canal. The intermediary keeps its previous value.
        /// </summary>
        public void PasseEnModeAnonyme(IMarche marche, ISocieteGestion societeGestion, IReseau reseau)
        {
            // The right is checked before the arguments, so a user without the right gets
            // InvalidOperationException even when arguments are null.
            if (this.PeutUtiliserModeAnonyme == false)
                throw new InvalidOperationException();
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));
            if (societeGestion == null)
                throw new ArgumentNullException(nameof(societeGestion));
            if (reseau == null)
                throw new ArgumentNullException(nameof(reseau));

            // All five scope properties are assigned before the event, so the flags computed for
            // it already see the concession and canal as cleared.
            this.ConcessionEnCours = null;
            this.MarcheEnCours = marche;
            this.SocieteGestionEnCours = societeGestion;
            this.ReseauEnCours = reseau;
            this.CanalEnCours = null;

            Logger.Info(m => m("Passe en mode 'Anonyme': Marche='{0}' / SocieteGestion='{1}' / Reseau='{2}'.",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>",
                this.ASocieteGestionEnCours ? this.SocieteGestionEnCours.Code : "<null>",
                this.AReseauEnCours ? this.ReseauEnCours.Code : "<null>"
                ));

            // This method has no early return for an unchanged scope, so every successful call
            // raises MontageDossierModeChanged.
            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Clears the concession, market, management company, network and canal, then raises
        /// MontageDossierModeChanged.
        /// </summary>
        public void PasseEnModeConcession()
        {
            // This test depends only on the current user. A concession user therefore returns here
            // with the scope left as it is and no event raised.
            if (this.EstEnModeConcession)
                return;

            this.ConcessionEnCours = null;
            this.MarcheEnCours = null;
            this.SocieteGestionEnCours = null;
            this.ReseauEnCours = null;
            this.CanalEnCours = null;

            Logger.Info(m => m("Passe en mode 'Concession'."));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Switches to connected mode only if currently disconnected. The event is raised before
        /// the log line, so a throwing handler skips the log.
        /// </summary>
        public void PasseEnModeConnecte()
        {
            if (this.EstEnModeConnecteAuServiceMetierTelefi)
                return;

            this._estEnModeConnecteAuServiceMetierTelefi = true;
            this.OnConnectionModeChanged(true);

            Logger.Info("Bascule en mode connecté.");
        }

        /// <summary>
        /// The mirror of PasseEnModeConnecte, publishing false.
        /// </summary>
        public void PasseEnModeDeconnecte()
        {
            if (this.EstEnModeDeconnecteAuServiceMetierTelefi)
                return;

            this._estEnModeConnecteAuServiceMetierTelefi = false;
            this.OnConnectionModeChanged(false);

            Logger.Info("Bascule en mode déconnecté.");
        }

        /// <summary>
        /// Sets a concession and market with no management company, network or canal. That
        /// combination is what makes EstEnModePourLeCompteDe read true.
        /// </summary>
        public void PasseEnModePourLeCompteDe(Concession concession, IMarche marche)
        {
            // The right is checked first, then the concession, then the market. The first failure
            // decides which exception the caller gets.
            if (this.PeutUtiliserModePourLeCompteDe == false)
                throw new InvalidOperationException();
            if (concession == null)
                throw new ArgumentNullException(nameof(concession));
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));

            // Nothing is cleared and no event is raised when the same concession and market are
            // already set with no societe, reseau or canal.
            // Concessions are compared by CodeConcession, so two instances with the same code
            // count as the same one. The market is compared by reference.
            if (this.AConcessionEnCours && this.AMarcheEnCours && this.ConcessionEnCours.CodeConcession == concession.CodeConcession && this.MarcheEnCours == marche
                && this.ASocieteGestionEnCours == false && this.AReseauEnCours == false && this.ACanalEnCours == false)
                return;

            // The canal is cleared here. Otherwise a leftover canal would keep
            // EstEnModePourLeCompteDe false after the switch.
            this.SocieteGestionEnCours = null;
            this.ReseauEnCours = null;
            this.CanalEnCours = null;

            this.ConcessionEnCours = concession;
            this.MarcheEnCours = marche;

            Logger.Info(m => m("Passe en mode 'Pour le compte de': Concession='{0}' / Marche='{1}'.",
                this.AConcessionEnCours ? this.ConcessionEnCours.CodeConcession : "<null>",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>"));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Sets the full scope for an internal acquisition canal. Unlike the web and derogatory
        /// variants, it stores the sales intermediary given by the caller.
        /// </summary>
        public void PasseEnModePourLeCompteDUnCanalAcquisitionInterne(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche, TiersIntermediaireVente tiersIntermediaireVenteEnCours)
        {
            if (this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne == false)
                throw new InvalidOperationException("L'utilisateur n'a pas le droit Tarifer pour un canal d'acquisition interne");
            if (canal == null)
                throw new ArgumentNullException(nameof(canal));
            if (societeGestion == null)
                throw new ArgumentNullException(nameof(societeGestion));
            if (reseau == null)
                throw new ArgumentNullException(nameof(reseau));
            // A missing apporteur is reported with a general Exception that carries a
            // configuration message. A caller catching only ArgumentNullException will not catch
            // it.
            if (apporteur == null)
                throw new Exception("Erreur de paramétrage Ekip de l'apporteur");
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));

            // The canal type is checked only after every null check has passed. A null canal
            // therefore fails as ArgumentNullException, not as ArgumentException.
            if (canal.EstTypeInterne() == false)
                throw new ArgumentException("Le canal doit être de type interne", nameof(canal));

            // No-change test. Canal, management company, network and market are compared by
            // reference. The apporteur and the intermediary are compared through EqualsExtension.
            // When all of them match, nothing is assigned, logged or raised.
            if (this.ACanalEnCours && this.ASocieteGestionEnCours && this.AReseauEnCours && this.AMarcheEnCours
                && this.CanalEnCours == canal && this.SocieteGestionEnCours == societeGestion && this.ReseauEnCours == reseau
                && apporteur.EqualsExtension(this.ConcessionEnCours) && this.MarcheEnCours == marche && tiersIntermediaireVenteEnCours.EqualsExtension(this.TiersIntermediaireVenteEnCours))
                return;

            // Every scope property, the intermediary included, is assigned before logging and
            // before the event, so both see the new state.
            this.ConcessionEnCours = apporteur;
            this.MarcheEnCours = marche;
            this.SocieteGestionEnCours = societeGestion;
            this.ReseauEnCours = reseau;
            this.CanalEnCours = canal;
            this.TiersIntermediaireVenteEnCours = tiersIntermediaireVenteEnCours;

            // An intermediary with a null account is logged as an empty value, and a missing
            // intermediary as "<null>".
            Logger.Info(m => m("Passe en mode 'Pour le compte d'un canal acquisition interne': Canal='{0}' / SocieteGestion='{1}' / Reseau='{2}' / Apporteur='{3}' / Marche='{4}' / TiersIntermediaireVente='{5}'.",
                this.ACanalEnCours ? this.CanalEnCours.Code : "<null>",
                this.ASocieteGestionEnCours ? this.SocieteGestionEnCours.Code : "<null>",
                this.AReseauEnCours ? this.ReseauEnCours.Code : "<null>",
                this.AConcessionEnCours ? this.ConcessionEnCours.CodeConcession : "<null>",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>",
                this.ATiersIntermediaireVenteEnCours ? (this.TiersIntermediaireVenteEnCours.Compte ?? String.Empty) : "<null>"
                ));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Same sequence as the internal variant: right, null checks, type check, no-change test,
        /// assignment, log, event. The difference is that no intermediary is accepted and the
        /// current one is cleared.
        /// </summary>
        public void PasseEnModePourLeCompteDUnCanalAcquisitionWebDirect(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche)
        {
            if (this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect == false)
                throw new InvalidOperationException("L'utilisateur n'a pas le droit Tarifer pour un canal d'acquisition web direct");
            if (canal == null)
                throw new ArgumentNullException(nameof(canal));
            if (societeGestion == null)
                throw new ArgumentNullException(nameof(societeGestion));
            if (reseau == null)
                throw new ArgumentNullException(nameof(reseau));
            if (apporteur == null)
                throw new Exception("Erreur de paramétrage Ekip de l'apporteur");
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));

            if (canal.EstTypeWebDirect() == false)
                throw new ArgumentException("Le canal doit être de type web direct", nameof(canal));

            // For the no-change test, the current intermediary must also compare through
            // EqualsExtension with null, on top of the same canal, company, network, apporteur and
            // market.
            if (this.ACanalEnCours && this.ASocieteGestionEnCours && this.AReseauEnCours && this.AMarcheEnCours
                && this.CanalEnCours == canal && this.SocieteGestionEnCours == societeGestion && this.ReseauEnCours == reseau
                && apporteur.EqualsExtension(this.ConcessionEnCours) && this.MarcheEnCours == marche && this.TiersIntermediaireVenteEnCours.EqualsExtension(null))
                return;

            this.ConcessionEnCours = apporteur;
            this.MarcheEnCours = marche;
            this.SocieteGestionEnCours = societeGestion;
            this.ReseauEnCours = reseau;
            this.CanalEnCours = canal;
            // The intermediary is always cleared, so a value left by the internal canal mode does
            // not carry over.
            this.TiersIntermediaireVenteEnCours = null;

            Logger.Info(m => m("Passe en mode 'Pour le compte d'un canal acquisition web direct': Canal='{0}' / SocieteGestion='{1}' / Reseau='{2}' / Apporteur='{3}' / Marche='{4}' / TiersIntermediaireVente='{5}'.",
                this.ACanalEnCours ? this.CanalEnCours.Code : "<null>",
                this.ASocieteGestionEnCours ? this.SocieteGestionEnCours.Code : "<null>",
                this.AReseauEnCours ? this.ReseauEnCours.Code : "<null>",
                this.AConcessionEnCours ? this.ConcessionEnCours.CodeConcession : "<null>",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>",
                this.ATiersIntermediaireVenteEnCours ? (this.TiersIntermediaireVenteEnCours.Compte ?? String.Empty) : "<null>"
                ));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Same as the web direct variant, except that the right and the canal type required are
        /// the web indirect ones.
        /// </summary>
        public void PasseEnModePourLeCompteDUnCanalAcquisitionWebIndirect(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche)
        {
            if (this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect == false)
                throw new InvalidOperationException("L'utilisateur n'a pas le droit Tarifer pour un canal d'acquisition web indirect");
            if (canal == null)
                throw new ArgumentNullException(nameof(canal));
            if (societeGestion == null)
                throw new ArgumentNullException(nameof(societeGestion));
            if (reseau == null)
                throw new ArgumentNullException(nameof(reseau));
            if (apporteur == null)
                throw new Exception("Erreur de paramétrage Ekip de l'apporteur");
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));

            if (canal.EstTypeWebIndirect() == false)
                throw new ArgumentException("Le canal doit être de type web indirect", nameof(canal));

            // A matching scope with no intermediary is treated as unchanged, and nothing is
            // assigned, logged or raised.
            if (this.ACanalEnCours && this.ASocieteGestionEnCours && this.AReseauEnCours && this.AMarcheEnCours
                && this.CanalEnCours == canal && this.SocieteGestionEnCours == societeGestion && this.ReseauEnCours == reseau
                && apporteur.EqualsExtension(this.ConcessionEnCours) && this.MarcheEnCours == marche && this.TiersIntermediaireVenteEnCours.EqualsExtension(null))
                return;

            this.ConcessionEnCours = apporteur;
            this.MarcheEnCours = marche;
            this.SocieteGestionEnCours = societeGestion;
            this.ReseauEnCours = reseau;
            this.CanalEnCours = canal;
            this.TiersIntermediaireVenteEnCours = null;

            Logger.Info(m => m("Passe en mode 'Pour le compte d'un canal acquisition web indirect': Canal='{0}' / SocieteGestion='{1}' / Reseau='{2}' / Apporteur='{3}' / Marche='{4}' / TiersIntermediaireVente='{5}'.",
                this.ACanalEnCours ? this.CanalEnCours.Code : "<null>",
                this.ASocieteGestionEnCours ? this.SocieteGestionEnCours.Code : "<null>",
                this.AReseauEnCours ? this.ReseauEnCours.Code : "<null>",
                this.AConcessionEnCours ? this.ConcessionEnCours.CodeConcession : "<null>",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>",
                this.ATiersIntermediaireVenteEnCours ? (this.TiersIntermediaireVenteEnCours.Compte ?? String.Empty) : "<null>"
                ));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Same as the web variants with the derogatory right and canal type. Entering this mode is
        /// the only place where the derogatory right is checked.
        /// </summary>
        public void PasseEnModePourLeCompteDUnCanalAcquisitionDerogatoire(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche)
        {
            // This right check is what EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire relies
            // on, since that flag only inspects the canal type.
            if (this.PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire == false)
                throw new InvalidOperationException("L'utilisateur n'a pas le droit Tarifer pour un canal d'acquisition derogatoire");
            if (canal == null)
                throw new ArgumentNullException(nameof(canal));
            if (societeGestion == null)
                throw new ArgumentNullException(nameof(societeGestion));
            if (reseau == null)
                throw new ArgumentNullException(nameof(reseau));
            if (apporteur == null)
                throw new Exception("Erreur de paramétrage Ekip de l'apporteur");
            if (marche == null)
                throw new ArgumentNullException(nameof(marche));

            if (canal.EstTypeDerogatoire() == false)
                throw new ArgumentException("Le canal doit être de type dérogatoire", nameof(canal));

            if (this.ACanalEnCours && this.ASocieteGestionEnCours && this.AReseauEnCours && this.AMarcheEnCours
                && this.CanalEnCours == canal && this.SocieteGestionEnCours == societeGestion && this.ReseauEnCours == reseau
                && apporteur.EqualsExtension(this.ConcessionEnCours) && this.MarcheEnCours == marche && this.TiersIntermediaireVenteEnCours.EqualsExtension(null))
                return;

            this.ConcessionEnCours = apporteur;
            this.MarcheEnCours = marche;
            this.SocieteGestionEnCours = societeGestion;
            this.ReseauEnCours = reseau;
            this.CanalEnCours = canal;
            this.TiersIntermediaireVenteEnCours = null;

            Logger.Info(m => m("Passe en mode 'Pour le compte d'un canal acquisition dérogatoire': Canal='{0}' / SocieteGestion='{1}' / Reseau='{2}' / Apporteur='{3}' / Marche='{4}' / TiersIntermediaireVente='{5}'.",
                this.ACanalEnCours ? this.CanalEnCours.Code : "<null>",
                this.ASocieteGestionEnCours ? this.SocieteGestionEnCours.Code : "<null>",
                this.AReseauEnCours ? this.ReseauEnCours.Code : "<null>",
                this.AConcessionEnCours ? this.ConcessionEnCours.CodeConcession : "<null>",
                this.AMarcheEnCours ? this.MarcheEnCours.Code : "<null>",
                this.ATiersIntermediaireVenteEnCours ? (this.TiersIntermediaireVenteEnCours.Compte ?? String.Empty) : "<null>"
                ));

            this.OnMontageDossierModeChanged(
                this.EstEnModeConcession,
                this.EstEnModeAgence,
                this.EstEnModeConcessionMultiSite,
                this.EstEnModeAnonyme,
                this.EstEnModePourLeCompteDe,
                this.EstEnModePourLeCompteDUnCanalAcquisitionInterne,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect,
                this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire);
        }

        /// <summary>
        /// Replaces the current user with another account after a first login. It delegates to
        /// DefinitUtilisateurConnecte, so the first-authenticated user is remembered and
        /// UtilisateurEnCoursChanged is raised.
        /// </summary>
        public void SurchargeUtilisateurEnCours(Utilisateur utilisateurSurcharge)
        {
            if (utilisateurSurcharge == null)
                throw new ArgumentNullException("utilisateurSurcharge");
            if (this.AUtilisateurEnCours == false)
                throw new InvalidOperationException("La surcharge utilisateur n'est possible qu'après une première authentification!");
            // PeutChosirCompte reads the first-authenticated user once an override exists, so
            // further overrides stay allowed or refused according to the person who logged in, not
            // the account now in use.
            if (this.PeutChosirCompte == false)
                throw new InvalidOperationException("La surchage utilisateur n'est pas autorisé pour l'utilisateur qui a effectué la première authentification!");

            this.DefinitUtilisateurConnecte(utilisateurSurcharge);
        }


        /// <summary>
        /// Static and shared by all instances. Called from the static initializer, GetCurrentMethod
        /// reports this class as its declaring type, so the logger is named after this class.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Backing field for EstEnModeConnecteAuServiceMetierTelefi. The constructor sets it to
        /// true, and only the two connection-mode methods change it afterwards.
        /// </summary>
        private Boolean _estEnModeConnecteAuServiceMetierTelefi;
    }
}
