/*
 * Holds the client-side state of the portfolio screens and forwards their actions to the business
 * service, the print service, the dossier-assembly context and the agreement context. The
 * constructor seeds one default search criterion per search type for the current mode (concession,
 * agence or multi-site) and an empty last result. RechercheAffaires then picks a service query
 * through GetMethodeRechercheAffaires, remembers the criterion for its type and stores the rows as
 * the last result. Each Demarre method records the tarification a screen works on, and the
 * matching Get, Imprimer or Modifier method later reads that stored identifier, so the Demarre
 * call must come first. The recent-portfolio methods keep a local index of tarification ids plus
 * one stored row per id, and refresh both from the service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Common;
using static Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersister;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Common.Logging;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services
{
    /// <summary>
    /// Registered with a singleton life cycle, so the stored identifiers, selections and last
    /// search result below form one shared state that every consumer of IPortefeuilleContext reads
    /// and overwrites.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ServiceLocator)]
    public class PortefeuilleContext : IPortefeuilleContext
    {
        #region Attributs statiques

        /// <summary>
        /// One logger for the whole type, named after the declaring type found through reflection.
        /// It records recent-portfolio cache failures and file-opening failures, while business
        /// traces go through ServiceLoggerMetier instead.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Attributs d'instance

        private readonly IApplicationDateTime ApplicationDateTime;

        private readonly IDecisionService DecisionService;

        private readonly IGestionAccordContext GestionAccordContext;

        /// <summary>
        /// Wraps ObtenirGestionnairePossibleSansCache as its loader, together with the span given
        /// in the constructor. ObtenirGestionnairePossibles reads its Value instead of calling the
        /// service directly.
        /// </summary>
        private readonly LazyWithExpiration<List<Utilisateur>> GestionnairesPossiblesLazy;

        private readonly IImpressionService ImpressionService;

        private readonly IMontageDossierContext MontageDossierContext;

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IServiceLoggerMetier ServiceLoggerMetier;

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Last criterion used for each search type. InitialiseContextCriteresRechercheAffaires
        /// seeds it with defaults for the current mode, RechercheAffaires overwrites the entry for
        /// the type it runs, and GetCritereRechercheAffaires reads it back, so a screen reopening a
        /// search sees the criteria it used last. A type that was neither seeded nor searched has
        /// no entry.
        /// </summary>
        private readonly Dictionary<CritereRechercheAffaires.CritereRechercheAffairesType, CritereRechercheAffaires> ContextCriteresRechercheAffaires = new Dictionary<CritereRechercheAffaires.CritereRechercheAffairesType, CritereRechercheAffaires>();

        #endregion

        #region Proprietes

        /// <summary>
        /// Set by DemarreDecision and read by GetDecisionTarification. It is null until
        /// DemarreDecision runs and non-null afterwards, since a null argument is replaced by an
        /// empty identifier for the current user.
        /// </summary>
        public TarifIdentifiant DecisionTarification { get; protected set; }

        /// <summary>
        /// Last search run and its rows. The constructor sets an empty result for the current mode,
        /// DoitRelancerDerniereRechercheAffaire may replace it with an empty project search, and
        /// RechercheAffaires replaces it after every query. The devis and gestion selections are
        /// always filtered out of this result.
        /// </summary>
        public ResultatRechercheAffaires DernierResultatRechercheAffaires { get; protected set; }

        /// <summary>
        /// The mode flags are read from the global context on each access. The criteria dictionary
        /// and the initial last result, by contrast, were built from the mode as it was when the
        /// constructor ran.
        /// </summary>
        public bool EstEnModeAgence => TelefiGlobalContext.EstEnModeAgence;

        public bool EstEnModeConcession => TelefiGlobalContext.EstEnModeConcession;

        public bool EstEnModeConcessionMultiSite => TelefiGlobalContext.EstEnModeConcessionMultiSite;

        public bool EstEnModeConnecteAuServiceMetierTelefi => TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;

        /// <summary>
        /// Set by DemarreImprimerDocumentsContractuels and read by
        /// GetImprimerDocumentsContractuelsTarification.
        /// </summary>
        public TarifIdentifiant ImprimerDocumentsContractuelsTarification { get; protected set; }

        /// <summary>
        /// Checks AUtilisateurEnCours first. Because &amp;&amp; stops evaluating when there is no
        /// user, UtilisateurEnCours is only read when one exists. The result also decides whether
        /// InitialiseContextCriteresRechercheAffaires registers the anteriority search type.
        /// </summary>
        public bool PeutRechercherAnterioriteGestionnaire =>
            TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_RechercherAnterioriteTiersGestionnaire;

        /// <summary>
        /// All four conditions must hold: a current user, agence mode, the user's recent-portfolio
        /// right, and the recent-portfolio feature enabled in the referential parameters. The
        /// boolean-feature enum value is cast to Fonctionnalite to query it.
        /// PortefeuilleRecentAddToCache returns false without touching the cache when this is
        /// false.
        /// </summary>
        public bool PeutAccederPortefeuilleRecentAgence =>
            TelefiGlobalContext.AUtilisateurEnCours &&
            TelefiGlobalContext.EstEnModeAgence &&
            TelefiGlobalContext.UtilisateurEnCours.IsActif_AccesPortefeuilleRecent &&
            ReferentielRepository.ParametreContainer.EstFonctionnaliteActive((Fonctionnalite)FonctionnaliteActiveeParBooleen.PortefeuilleRecent);

        /// <summary>
        /// True only when there is a current user whose blocking flag for the study portfolio is
        /// off. With no user it is false.
        /// </summary>
        public bool AdroitAuPortefeuilleEtude =>
            TelefiGlobalContext.AUtilisateurEnCours && !TelefiGlobalContext.UtilisateurEnCours.IsActif_BloquagePortefeuilleEtudeTelefi3;

        /// <summary>
        /// Set by DemarreSignatureElectronique, which also calls the service with it, and read by
        /// GetSignatureElectroniqueTarification.
        /// </summary>
        public TarifIdentifiant SignatureElectroniqueTarification { get; protected set; }

        public bool SignatureTerminee { get; set; }

        /// <summary>
        /// Identifier of the order being handled. DemarreCommande sets it; the parameterless
        /// GetCommandeTarification, the parameterless ImprimerBonDeCommande and the log line of
        /// SaveCommandeTarification read it.
        /// </summary>
        protected TarifIdentifiant CommandeTarification { get; set; }

        /// <summary>
        /// Rows of the last search result selected for devis handling, not bare identifiers.
        /// DemarreGestionDevis sets it, EnvoyerDevis and GenererDevisPFPMail re-pick it from a
        /// fresh search, and it is null until a selection has been made.
        /// </summary>
        protected List<TarifList> EnGestionDevis { get; set; }

        protected string EnGestionNotes { get; set; }

        /// <summary>
        /// Rows selected for a change of manager or service. DemarreModificationDeGestion sets it,
        /// and ModifierGestionnaire and ModifierServiceGestion turn it back into identifiers.
        /// </summary>
        protected List<TarifList> EnModificationDeGestion { get; set; }

        /// <summary>
        /// Set by DemarreGestionMandat, read by GetMandatTarification.
        /// </summary>
        protected TarifIdentifiant GestionMandatTarification { get; set; }

        /// <summary>
        /// Set by DemarreGestionNotes, read by GetGestionNotesTarification and
        /// ObtenirTarificationEnGestionNotes.
        /// </summary>
        protected TarifIdentifiant GestionNotesTarification { get; set; }

        /// <summary>
        /// Set by DemarreNotificationEvenement. GetNotificationEvenementTarification loads it, and
        /// EvenementHistoAjouter attaches new history events to it.
        /// </summary>
        protected TarifIdentifiant NotificationEvenementTarification { get; set; }

        /// <summary>
        /// Set by DemarreSyntheseTarification. The synthesis actions all work on this identifier:
        /// actions possibles, liasse de livraison, documents contractuels and
        /// ModifierAffaireEnSyntheseTarification.
        /// </summary>
        protected TarifIdentifiant SyntheseTarification { get; set; }

        /// <summary>
        /// Read through the global context on each access, so a user swapped in by
        /// ModifierUtilisateur is seen by every later call in this class.
        /// </summary>
        protected Utilisateur UtilisateurEnCours => TelefiGlobalContext.UtilisateurEnCours;

        #endregion

        #region Constructeurs


        public PortefeuilleContext(
            // services
            ITelefiGlobalContext telefiGlobalContext,
            IApplicationDateTime applicationDateTime,
            IServiceMetierTelefi serviceMetierTelefi,
            IReferentielRepository referentielRepository,
            IMontageDossierContext montageDossierContext,
            IDecisionService decisionService,
            IImpressionService impressionService,
            IServiceLoggerMetier serviceLoggerMetier,
            IGestionAccordContext gestionAccordContext)
        {
            // Every dependency is checked before any is stored. A missing one fails construction
            // with the parameter's name, and no half-built context exists.
            if (telefiGlobalContext == null) {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            if (applicationDateTime == null) {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (serviceMetierTelefi == null) {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            if (referentielRepository == null) {
                throw new ArgumentNullException("referentielRepository");
            }
            if (montageDossierContext == null) {
                throw new ArgumentNullException("montageDossierContext");
            }
            if (decisionService == null) {
                throw new ArgumentNullException("decisionService");
            }
            if (impressionService == null) {
                throw new ArgumentNullException("impressionService");
            }
            if (serviceLoggerMetier == null) {
                throw new ArgumentNullException("serviceLoggerMetier");
            }
            if (gestionAccordContext == null) {
                throw new ArgumentNullException("gestionAccordContext");
            }


            // Fields are assigned before InitialiseContextCriteresRechercheAffaires runs, because
            // it reads the mode flags through TelefiGlobalContext and builds default criteria from
            // ReferentielRepository and ApplicationDateTime.
            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
            TelefiGlobalContext = telefiGlobalContext;
            ServiceMetierTelefi = serviceMetierTelefi;
            MontageDossierContext = montageDossierContext;
            DecisionService = decisionService;
            ImpressionService = impressionService;
            ServiceLoggerMetier = serviceLoggerMetier;
            GestionAccordContext = gestionAccordContext;
            // Must run before the initial last result is built. GetCritereRechercheAffaires below
            // indexes the dictionary this fills, and would throw for a type it has not seeded.
            InitialiseContextCriteresRechercheAffaires();
            // Modes are tested in the same order as in InitialiseContextCriteresRechercheAffaires
            // (concession, agence, multi-site), so the type requested here is the one just seeded.
            // The result pairs that default criterion with an empty row list. If no mode flag is
            // set, DernierResultatRechercheAffaires stays null.
            if (telefiGlobalContext.EstEnModeConcession) {
                DernierResultatRechercheAffaires = new ResultatRechercheAffaires(
                    GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession),
                    new List<TarifList>()
                    );
            } else if (telefiGlobalContext.EstEnModeAgence) {
                DernierResultatRechercheAffaires = new ResultatRechercheAffaires(
                    GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence),
                    new List<TarifList>()
                    );
            } else if (telefiGlobalContext.EstEnModeConcessionMultiSite) {
                DernierResultatRechercheAffaires = new ResultatRechercheAffaires(
                    GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite),
                    new List<TarifList>()
                    );
            }
            // Built last, passing ObtenirGestionnairePossibleSansCache as the loader and a
            // TimeSpan of 3 hours, 35 minutes and 0 seconds.
            GestionnairesPossiblesLazy = new LazyWithExpiration<List<Utilisateur>>(
                ObtenirGestionnairePossibleSansCache, 
                new TimeSpan(3, 35, 0));
        }

        #endregion


        #region Implementation de l'interface IPortefeuilleContext

        /// <summary>
        /// Demarres the commande.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreCommande(TarifIdentifiant tarifIdentifiant)
        {
            // A null identifier is replaced with the empty identifier for the current user. Later
            // reads of CommandeTarification, such as the log line of GetCommandeTarification, can
            // therefore dereference it. Every single-identifier Demarre method in this class
            // applies the same substitution.
            CommandeTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Demarres the decision.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreDecision(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution as DemarreCommande; GetDecisionTarification loads the
            // tarification from this identifier. EtudieAffaire goes to DecisionService instead and
            // does not touch this property.
            DecisionTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Modifies the devis.
        /// </summary>
        /// <param name="tarifIdentifiants">The tarifIdentifiants.</param>
        public void DemarreGestionDevis(List<TarifIdentifiant> tarifIdentifiants)
        {
            // Keeps the rows of the last search whose IdTarification matches one of the given
            // identifiers, and ignores identifiers absent from that result. Example: result rows
            // 10, 11, 12 and identifiers 11, 12, 99 give a selection of rows 11 and 12, in result
            // order. With a null or empty list, or a last result without rows, the previous
            // selection is left unchanged rather than cleared.
            if (!tarifIdentifiants.IsNullOrEmpty() && DernierResultatRechercheAffaires.AResultat)
            {
                EnGestionDevis = DernierResultatRechercheAffaires.Resultat.Where(
                        t =>
                        tarifIdentifiants.Any(id => id.Id == t.IdTarification))
                    .ToList();
            }
        }

        /// <summary>
        /// Demarres the gestion mandat.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreGestionMandat(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution; the stored identifier feeds GetMandatTarification.
            GestionMandatTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Demarres the gestion notes.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreGestionNotes(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution; the stored identifier feeds GetGestionNotesTarification and
            // ObtenirTarificationEnGestionNotes.
            GestionNotesTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Demarres the imprimer documents contractuels.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreImprimerDocumentsContractuels(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution; GetImprimerDocumentsContractuelsTarification loads from the
            // stored identifier.
            ImprimerDocumentsContractuelsTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Modifies the device de gestion.
        /// </summary>
        /// <param name="tarifIdentifiants">The tarif identifiants.</param>
        public void DemarreModificationDeGestion(List<TarifIdentifiant> tarifIdentifiants)
        {
            // Same filtering as DemarreGestionDevis, but into the separate EnModificationDeGestion
            // selection, so the devis and manager-change selections can differ. Empty input or a
            // last result without rows keeps the previous selection.
            if (!tarifIdentifiants.IsNullOrEmpty() && DernierResultatRechercheAffaires.AResultat)
            {
                EnModificationDeGestion =
                    DernierResultatRechercheAffaires.Resultat.Where(
                        t => tarifIdentifiants.Any(id => id.Id == t.IdTarification))
                        .ToList();
            }
        }

        /// <summary>
        /// Demarres the notification evenement.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreNotificationEvenement(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution. EvenementHistoAjouter adds events against the identifier
            // stored here, so this must run before events are added.
            NotificationEvenementTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Demarres the signature electronique.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreSignatureElectronique(TarifIdentifiant tarifIdentifiant)
        {
            // Stored first, so the service call below receives the non-null, substituted
            // identifier rather than the raw argument.
            SignatureElectroniqueTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
            // Asks the business service to secure access to the affaire for the electronic offer,
            // for the current user. It runs on every call, including when an empty identifier was
            // substituted.
            ServiceMetierTelefi.SignatureElectroniqueAssureAccesAffairePourOffreElectronique(UtilisateurEnCours, SignatureElectroniqueTarification);
        }

        /// <summary>
        /// Demarres the synthese tarification.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DemarreSyntheseTarification(TarifIdentifiant tarifIdentifiant)
        {
            // Same null substitution. GetSyntheseTarification,
            // GetActionsPossiblesEnSyntheseTarification and the synthesis print and modify methods
            // all use this identifier.
            SyntheseTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Determine s'il faut relancer la derniere recherche effectuée dans le portefeuille
        /// </summary>
        /// <param name="privilegieRechercheParProjet"></param>
        /// <returns>Vrai s'il faut relancer la dernière recherche</returns>
        public bool DoitRelancerDerniereRechercheAffaire(bool privilegieRechercheParProjet)
        {
            // The project shortcut needs three things before the tarification's project is read:
            // the caller favours project search, the dossier-assembly context has a last used
            // tarification, and the user has project mode.
            if (privilegieRechercheParProjet && MontageDossierContext.ADerniereTarificationEnCoursUtilisee && UtilisateurEnCours.IsActif_ModeProjet)
            {
                if (MontageDossierContext.DerniereTarificationEnCoursUtilisee.AProjetId)
                {
                    // The project id becomes the NumeroProjet text of an advanced agence
                    // criterion, read with GetValueOrDefault after the AProjetId check. Example:
                    // project 42 gives NumeroProjet "42".
                    string projetId = MontageDossierContext.DerniereTarificationEnCoursUtilisee.ProjetId.GetValueOrDefault().ToString();
                    // Starts from the default advanced agence criterion (study phase, last seven
                    // days) and rebuilds it through RechercheAgenceAvancee with every field copied
                    // except the project number. Because NumeroProjet is then not empty,
                    // GetMethodeRechercheAffaires routes it to a by-project query.
                    var filtre = GetCritereRechercheAffaireAgenceAvanceeParDefaut();
                    filtre = CritereRechercheAffaires.RechercheAgenceAvancee(
                            filtre.TypePhase,
                            filtre.DateDebutPeriode,
                            filtre.DateFinPeriode,
                            filtre.NumeroAffaire,
                            filtre.ConcessionCode,
                            filtre.Contractant,
                            filtre.NumeroSiren,
                            projetId);
                    // The last result is replaced by this criterion with no rows. Returning true
                    // asks the caller to relaunch, and the criterion to relaunch with is the one
                    // now stored in the last result.
                    DernierResultatRechercheAffaires = new ResultatRechercheAffaires(filtre, new List<TarifList>());
                    return true;
                }
            }
            // Without the project shortcut, a relaunch is wanted only when the previous search had
            // rows.
            if (DernierResultatRechercheAffaires.AResultat)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Duplique la affaire.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void DupliqueTarification(TarifIdentifiant tarifIdentifiant)
        {
            // Delegates to the dossier-assembly context, which starts a duplicated affaire from
            // the identifier; no portfolio state changes here.
            MontageDossierContext.DemarreAffaireDupliquee(tarifIdentifiant);
        }

        /// <summary>
        /// Enregistrers the informations bancaires.
        /// </summary>
        /// <param name="idTarif">L'id de la tarification
        /// </param>
        /// <param name="codeBIC">The code BIC.
        /// </param>
        /// <param name="iban">The iban.
        /// </param>
        /// <returns>vrai si la sauvegarde s'est bien passé</returns>
        public bool EnregistrerInformationsBancaires(long idTarif, string codeBIC, string iban)
        {
            // Saves BIC and IBAN for the current user through the business service and returns its
            // success flag unchanged.
            return ServiceMetierTelefi.PorteFeuilleEnregistrerInformationsBancaires(UtilisateurEnCours, idTarif, codeBIC, iban);
        }

        /// <summary>
        /// Envoies le devis.
        /// </summary>
        public void EnvoyerDevis()
        {
            // Nothing is sent, and nothing is refreshed, when no devis are selected.
            if (EnGestionDevis.IsNullOrEmpty())
            {
                return;
            }

            // Selected rows are turned back into identifiers for the current user before sending.
            var listeTarif = EnGestionDevis.Select(t => t.GetTarifIdentifiant(UtilisateurEnCours)).ToList();
            ServiceMetierTelefi.PorteFeuilleEnvoyerDevis(UtilisateurEnCours, listeTarif);

            // Réactualiser la liste
            if (DernierResultatRechercheAffaires != null && DernierResultatRechercheAffaires.AResultat)
            {
                // Reruns the last search with its own criterion. RechercheAffaires replaces
                // DernierResultatRechercheAffaires, which is why it is checked again right after.
                RechercheAffaires(DernierResultatRechercheAffaires.CritereRechercheAffaires);
                if (DernierResultatRechercheAffaires != null && DernierResultatRechercheAffaires.AResultat)
                {
                    // Replaces each selected row with its fresh copy from the new result. Every
                    // result row is paired with every selected row, and pairs with equal
                    // IdTarification are kept. Example: selection 11, 12 and a new result 10, 11
                    // give a selection of just the fresh row 11; row 12, no longer found, drops
                    // out. The new selection follows the order of the search result.
                    EnGestionDevis =
                        (from affaireRecherchee in DernierResultatRechercheAffaires.Resultat
                         from affaireEnEnvoiDevis in EnGestionDevis
                         select new { affaireRecherchee, affaireEnEnvoiDevis }).Where(
                             a => a.affaireRecherchee.IdTarification == a.affaireEnEnvoiDevis.IdTarification).Select(
                                 a => a.affaireRecherchee).ToList();
                }
            }

        }

        /// <summary>
        /// Envoyer notification evenement.
        /// </summary>
        /// <param name="listAdresse">Liste d'adresse.</param>
        /// <param name="sujetMail">Sujet du mail.</param>
        /// <param name="corpsMail">Corps du mail.</param>
        /// <param name="eh">Evenement histo.</param>
        public void EnvoyerNotificationEvenement(List<string> listAdresse, string sujetMail, string corpsMail, EvenementHisto eh)
        {
            // Forwards the addresses, subject, body and history event unchanged to the business
            // service for the current user.
            ServiceMetierTelefi.PorteFeuilleEnvoyerNotificationEvenement(UtilisateurEnCours, listAdresse, sujetMail, corpsMail, eh);
        }

        /// <summary>
        /// Etudies the affaire.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void EtudieAffaire(TarifIdentifiant tarifIdentifiant)
        {
            // Hands the affaire to DecisionService. DemarreDecision on this class is a different
            // method, and DecisionTarification is left as is.
            DecisionService.DemarreDecision(tarifIdentifiant);
        }

        /// <summary>
        /// Ajoute un evenement histo
        /// </summary>
        /// <param name="evenementCode">Code de l'evenement</param>
        /// <param name="evenementDate">Date de l'evenement</param>
        /// <param name="aEteEnvoyeParMail">Si l'evenement a ete envoye par mail</param>
        /// <returns>EvenementHisto</returns>
        public EvenementHisto EvenementHistoAjouter(string evenementCode, DateTime evenementDate, string aEteEnvoyeParMail)
        {
            // Attaches the event to NotificationEvenementTarification, so
            // DemarreNotificationEvenement must have run first.
            return ServiceMetierTelefi.PorteFeuilleEvenementHistoAjouter(
                UtilisateurEnCours, NotificationEvenementTarification, evenementCode, evenementDate, aEteEnvoyeParMail);
        }

        /// <summary>
        /// Retourne tous les evenements histos pour une tarification
        /// </summary>
        /// <param name="tarifIdentifiant">Tarif identifiant</param>
        /// <returns>La liste d'evenement histo</returns>
        public IList<EvenementHisto> EvenementHistoFindAll(TarifIdentifiant tarifIdentifiant)
        {
            // A null answer from the service becomes an empty list, so callers can enumerate
            // without checking. The identifier itself must not be null, since its Id is read.
            return ServiceMetierTelefi.EvenementHistoFindAll(UtilisateurEnCours, tarifIdentifiant.Id) ?? new List<EvenementHisto>();
        }

        /// <summary>
        /// Supprime un evenement histo
        /// </summary>
        /// <param name="evenementHistoId">Id de l'evenement histo</param>
        public void EvenementHistoSupprimer(string evenementHistoId)
        {
            // Removes the event by its identifier string, acting for the current user.
            ServiceMetierTelefi.PorteFeuilleEvenementHistoSupprimer(UtilisateurEnCours, evenementHistoId);
        }

        /// <summary>
        /// Genere l'accord de financement sur l'ecran agence
        /// </summary>
        /// <param name="tarifIdentifiant">Tarif Identifiant</param>
        /// <returns>True si l'ecran doit rester affiché, false sinon (A se baser sur l'attente d'un résultat)</returns>
        public bool GenererAccordFinancementAvecEcranAgence(TarifIdentifiant tarifIdentifiant)
        {
            // Concession mode prints the concession agreement at once and returns false, since no
            // agence screen is needed.
            if (EstEnModeConcession)
            {
                ImprimerAccordFinancementConcessionDirect(tarifIdentifiant);
                return false;
            }
            // In other modes the agreement context is started first, because
            // ImprimerAccordFinancementDirect passes no identifier of its own.
            GestionAccordContext.Demarrer(tarifIdentifiant);
            // With an affaire number, the agreement is printed straight away and false is
            // returned. Without one, the method returns true and the agence screen stays.
            if (tarifIdentifiant.ANumeroAffaire)
            {
                ImprimerAccordFinancementDirect();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generer le devis PFP
        /// </summary>
        /// <param name="listeTarif">Liste des numero de tarification a imprimer</param>
        /// <param name="justificatifDemande">la liste des justificatifs pour demande</param>
        /// <param name="destinataires">Liste des destinataires</param>
        /// <param name="justificatifCautionDemande">le justificatif caution</param>
        /// <param name="corpsMail">Corps du mail</param>
        public void GenererDevisPFP(List<long> listeTarif, string justificatifDemande, List<string> destinataires, bool justificatifCautionDemande, string corpsMail)
        {
            // The service builds the PFP devis with true as its fourth argument and returns a file
            // path, which OuvreFichier opens locally. GenererDevisPFPMail makes the same call with
            // false and opens nothing.
            OuvreFichier(s => s.PorteFeuilleEditerDevisPFP(UtilisateurEnCours, listeTarif, justificatifDemande, true, destinataires, justificatifCautionDemande, corpsMail));
        }

        /// <summary>
        /// Genere et envoie le devis par mail par rapport aux valeurs contenues dans le pfp
        /// </summary>
        /// <param name="listeTarif">La liste des tarifications</param>
        /// <param name="justificatifDemande">les justificatifs demandes</param>
        /// <param name="destinataires">Le mail du destinataire</param>
        /// <param name="justificatifCautionDemande">le justificatif caution</param>
        /// <param name="corpsMail">la corrpsMail</param>
        public void GenererDevisPFPMail(List<long> listeTarif, string justificatifDemande, List<string> destinataires, bool justificatifCautionDemande, string corpsMail)
        {
            // The guard checks the devis selection, but the tarifications sent are those of the
            // listeTarif argument, not that selection.
            if (EnGestionDevis.IsNullOrEmpty())
            {
                return;
            }

            // Same service call as GenererDevisPFP, with false as the fourth argument; the
            // returned value is ignored.
            ServiceMetierTelefi.PorteFeuilleEditerDevisPFP(UtilisateurEnCours, listeTarif, justificatifDemande, false, destinataires, justificatifCautionDemande, corpsMail);

            // Réactualiser la sélection après génération de l'élément
            if (DernierResultatRechercheAffaires != null && DernierResultatRechercheAffaires.AResultat)
            {
                // Same refresh as in EnvoyerDevis: rerun the last search, then swap each
                // still-present selected row for its fresh copy, dropping rows no longer found.
                RechercheAffaires(DernierResultatRechercheAffaires.CritereRechercheAffaires);
                if (DernierResultatRechercheAffaires != null && DernierResultatRechercheAffaires.AResultat)
                {
                    EnGestionDevis =
                        (from affaireRecherchee in DernierResultatRechercheAffaires.Resultat
                         from affaireEnEnvoiDevis in EnGestionDevis
                         select new { affaireRecherchee, affaireEnEnvoiDevis }).Where(
                             a => a.affaireRecherchee.IdTarification == a.affaireEnEnvoiDevis.IdTarification).Select(
                                 a => a.affaireRecherchee).ToList();
                }
            }
        }

        /// <summary>
        /// Gets the actions possibles en synthese tarification.
        /// </summary>
        /// <returns>Liste des actions possible</returns>
        public ActionsPossibles GetActionsPossiblesEnSyntheseTarification()
        {
            // Asks the service which actions apply to SyntheseTarification for the current user,
            // so DemarreSyntheseTarification must have run.
            return ServiceMetierTelefi.PorteFeuilleGetActionsPossibles(UtilisateurEnCours, SyntheseTarification);
        }

        /// <summary>
        /// Gets the commande tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetCommandeTarification()
        {
            // The message is built inside a lambda, so Common.Logging formats it only when Info is
            // enabled. It reads CommandeTarification, which DemarreCommande sets.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la commande", CommandeTarification.Id, CommandeTarification.NumeroAffaire));
            // Uses the order-specific loader, unlike the other Get methods. A null answer becomes
            // a wrapper around a null TarifBO, so callers get an object, and GetMessageHautGauche
            // produces an empty zone for it.
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBOPourBonCommande(UtilisateurEnCours, CommandeTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);

        }

        /// <summary>
        /// Gets the commande tarification.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarifIdentifiant.</param>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetCommandeTarification(TarifIdentifiant tarifIdentifiant)
        {
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la commande", tarifIdentifiant.Id, tarifIdentifiant.NumeroAffaire));
            // Same as the parameterless overload but for an explicit identifier, and through the
            // generic MontageDossierGetChargementTarifBO rather than the order-specific loader.
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, tarifIdentifiant) ?? new TarifBOWrapper(null, UtilisateurEnCours);

        }

        /// <summary>
        /// Récupère les critères de recherche des affaires en cours ou transférées en mode agence avancée par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut </returns>
        public CritereRechercheAffaires GetCritereRechercheAffaireAgenceAvanceeParDefaut()
        {
            // Defaults are the study phase, a period from seven days before
            // ApplicationDateTime.Today up to Today, and every text filter empty, including the
            // project number, so GetMethodeRechercheAffaires picks a non-project query. Example:
            // if today is day D, the period starts on day D minus 7.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;
            var numeroAffaire = String.Empty;
            var concessionCode = String.Empty;
            var contractant = String.Empty;
            var numeroSiren = String.Empty;
            var numeroProjet = String.Empty;
            return CritereRechercheAffaires.RechercheAgenceAvancee(typePhase, dateDebutPeriode, dateFinPeriode, numeroAffaire, concessionCode, contractant, numeroSiren, numeroProjet);
        }

        /// <summary>
        /// Récupère les critères de recherche des affaires en cours ou transférées en mode concession avancée par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut </returns>
        public CritereRechercheAffaires GetCritereRechercheAffaireConcessionAvanceeParDefaut()
        {
            // Same study phase and seven-day window as the agence defaults, with the
            // web-integration filter left null so it is not applied.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;
            var numeroAffaire = String.Empty;
            var contractant = String.Empty;
            bool? affaireIntegreeParWeb = null;

            return CritereRechercheAffaires.RechercheConcessionAvancee(typePhase, dateDebutPeriode, dateFinPeriode, numeroAffaire, contractant, affaireIntegreeParWeb);
        }

        /// <summary>
        /// Récupère les critères de recherche des affaires en cours ou transférées en mode concession (MultiSite - PAS AVANCÉ) avancée par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut </returns>
        public CritereRechercheAffaires GetCritereRechercheAffaireConcessionMultiSiteAvanceeParDefaut()
        {
            // Advanced multi-site defaults: study phase, last seven days, empty concession,
            // affaire number and contractant, and null manager list, service code and web filter.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;
            string concessionCode = string.Empty;
            string numeroAffaire = String.Empty;
            string contractant = string.Empty;
            List<string> gestionnaireCode = null;
            string serviceCode = null;
            bool? affaireIntegreeParWeb = null;

            return CritereRechercheAffaires.RechercheConcessionMultiSiteAvancee(
                typePhase,
                dateDebutPeriode,
                dateFinPeriode,
                concessionCode,
                numeroAffaire,
                contractant,
                gestionnaireCode,
                serviceCode,
                affaireIntegreeParWeb);
        }

        /// <summary>
        /// Récupère les critères de recherche des affaires en cours ou transférées en mode concession (MultiSite - PAS AVANCÉ) par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut </returns>
        public CritereRechercheAffaires GetCritereRechercheAffaireConcessionMultiSiteParDefaut()
        {
            // Simple multi-site defaults: same phase and seven-day window, no concession or
            // contractant parameter at all, and null manager list, service code and web filter.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;
            string numeroAffaire = string.Empty;
            List<string> gestionnaireCode = null;
            string serviceCode = null;
            bool? affaireIntegreeParWeb = null;

            return CritereRechercheAffaires.RechercheConcessionMultiSite(
                typePhase,
                dateDebutPeriode,
                dateFinPeriode,
                numeroAffaire,
                gestionnaireCode,
                serviceCode,
                affaireIntegreeParWeb);
        }

        /// <summary>
        /// Retourne les paramètres d recherche pour un type d'affaire donnée
        /// </summary>
        /// <param name="type">Type d'affaire</param>
        /// <returns>Les paramètres</returns>
        public CritereRechercheAffaires GetCritereRechercheAffaires(CritereRechercheAffaires.CritereRechercheAffairesType type)
        {
            // Uses the dictionary indexer, which throws KeyNotFoundException for a type neither
            // seeded for the current mode nor searched since. Example: asking for RechercheAgence
            // in concession mode before any agence search throws.
            return ContextCriteresRechercheAffaires[type];
        }

        /// <summary>
        /// Récupère les critères par défaut de la recherche d'antériorité d'un tiers
        /// </summary>
        /// <returns>Les critères par défaut</returns>
        public CritereRechercheAffaires GetCritereRechercheAnterioriteTiersGestionnaireParDefaut()
        {
            // Only the contractant is set. GetMethodeRechercheAffaires sends nothing but the
            // current user and this contractant to the anteriority query.
            return CritereRechercheAffaires.RechercheAnterioriteTiersGestionnaire(string.Empty);
        }

        /// <summary>
        /// Gets the decision tarification.
        /// </summary>
        /// <returns>The DecisionTarification.</returns>
        public TarifBOWrapper GetDecisionTarification()
        {
            // Loads DecisionTarification, set by DemarreDecision; a null answer becomes a wrapper
            // with a null TarifBO.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la décision", DecisionTarification.Id, DecisionTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, DecisionTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the gestion devis tarification.
        /// </summary>
        /// <param name="tarifIdent">Tarif identifiant</param>
        /// <returns>TarifBOS wrapper</returns>
        public TarifBOWrapper GetGestionDevisTarification(TarifIdentifiant tarifIdent)
        {
            // Unlike the other loaders, this one takes the identifier as an argument instead of
            // reading a stored one; EnGestionDevis is not consulted.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la gestion des devis", tarifIdent.Id, tarifIdent.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, tarifIdent) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the gestion notes tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetGestionNotesTarification()
        {
            // Loads the identifier stored by DemarreGestionNotes, with the same null-answer
            // fallback as the other loaders.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la gestion des notes", GestionNotesTarification.Id, GestionNotesTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, GestionNotesTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the imprimer documents contractuels tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetImprimerDocumentsContractuelsTarification()
        {
            // Loads the identifier stored by DemarreImprimerDocumentsContractuels, with the same
            // fallback.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour imprimer documents contractuels", ImprimerDocumentsContractuelsTarification.Id, ImprimerDocumentsContractuelsTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, ImprimerDocumentsContractuelsTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the mandat tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetMandatTarification()
        {
            // Loads the identifier stored by DemarreGestionMandat, with the same fallback.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la gestion du mandat", GestionMandatTarification.Id, GestionMandatTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, GestionMandatTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the message haut gauche.
        /// </summary>
        /// <param name="tarif">The tarif.</param>
        /// <returns>Le message et la liste des pictos</returns>
        public ZoneInformationContenu GetMessageHautGauche(TarifBOWrapper tarif)
        {
            // The zone is always returned. It is empty when the wrapper or its TarifBO is null,
            // which is the case for the fallback wrapper the Get methods return on a null answer.
            ZoneInformationContenu zoneInformationContenu = new ZoneInformationContenu();

            if (tarif != null && tarif.TarifBO != null)
            {
                // The first line shows the tarification id. The tiers lines that follow are
                // prefixed with the first four characters of the role label from the referential.
                zoneInformationContenu.Normal("Identifiant : {0}", tarif.TarifBO.IdTarification);

                // On affiche le nom du demandeur (selon les rôles)
                if (tarif.TarifBO.Contractant != null)
                {
                    string denominationContractant = tarif.TarifBO.Contractant.GetDenominationTiers(false, null, true);
                    // Example: a role label such as "Contractant" gives the prefix "Cont". Each
                    // tiers line is added only when that tiers exists on the TarifBO.
                    zoneInformationContenu.Normal("{0} : {1}", ReferentielRepository.RolesTiers.Contractant.Libelle.Substring(0, 4), denominationContractant);
                }

                if (tarif.TarifBO.CoContractant != null)
                {
                    string denominationCoContractant = tarif.TarifBO.CoContractant.GetDenominationTiers(false, null, true);
                    zoneInformationContenu.Normal("{0} : {1}", ReferentielRepository.RolesTiers.CoContractant.Libelle.Substring(0, 4), denominationCoContractant);
                }

                if (tarif.TarifBO.Caution != null)
                {
                    string denominationCaution = tarif.TarifBO.Caution.GetDenominationTiers(false, null, true);
                    zoneInformationContenu.Normal("{0} : {1}", ReferentielRepository.RolesTiers.Caution.Libelle.Substring(0, 4), denominationCaution);
                }

                // The status code is looked up in the referential. A known status shows its
                // concession or agence label depending on the current user, an unknown but
                // non-empty code is shown raw, and an empty unknown code adds no line.
                var statut = ReferentielRepository.Statuts.Get(tarif.TarifBO.Statut);

                if (statut != null)
                {
                    var libelle = UtilisateurEnCours.EstConcession() ? statut.LibelleConcession : statut.LibelleAgence;
                    zoneInformationContenu.Normal("Statut : {0}", libelle);
                }
                else if (!string.IsNullOrEmpty(tarif.TarifBO.Statut))
                {
                    zoneInformationContenu.Normal("Statut : {0}", tarif.TarifBO.Statut);
                }

                // Pictograms are gathered first and added in one call, and only when at least one
                // applies, so the zone never gets an empty picto entry.
                var listPicto = new List<EPicto>();

                if (tarif.TarifBO.IsAffaireDematerialisee)
                {
                    // Tarification en cours de dematerialisation
                    listPicto.Add(EPicto.AccordFinancementNumerique);
                }

                if (tarif.TarifBO.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive)
                {
                    // Client a un espace dematerialise ouvert ou en instance de fermeture
                    listPicto.Add(EPicto.ClientAvecEspaceDepotOuvert);
                }

                if (listPicto.Count > 0)
                {
                    zoneInformationContenu.Picto(listPicto.ToArray());
                }
            }

            return zoneInformationContenu;
        }

        /// <summary>
        /// Gets the notification evenement tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetNotificationEvenementTarification()
        {
            // Loads the identifier stored by DemarreNotificationEvenement, with the same fallback.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la gestion des évènements", NotificationEvenementTarification.Id, NotificationEvenementTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, NotificationEvenementTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the signature electronique tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetSignatureElectroniqueTarification()
        {
            // Loads the identifier stored by DemarreSignatureElectronique, with the same fallback.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la tarif idTarif:{0} NumAffaire:{1} pour la signature électronique", SignatureElectroniqueTarification.Id, SignatureElectroniqueTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, SignatureElectroniqueTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the synthese tarification.
        /// </summary>
        /// <returns>Le tarif wrapper</returns>
        public TarifBOWrapper GetSyntheseTarification()
        {
            // Loads the identifier stored by DemarreSyntheseTarification, with the same fallback.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Récupération de la synthese idTarif:{0} NumAffaire:{1}", SyntheseTarification.Id, SyntheseTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, SyntheseTarification) ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Gets the tiers fournisseur.
        /// </summary>
        /// <param name="tiersCode">Le code de tiers.</param>
        /// <returns>Le fournisseur</returns>
        public Fournisseur GetTiersFournisseur(string tiersCode)
        {
            // Looks up the supplier by tiers code directly; unlike most calls here, no current
            // user is passed.
            return ServiceMetierTelefi.PortefeuilleGetFournisseur(tiersCode);
        }

        /// <summary>
        /// Imprimer accord financement concession direct.
        /// </summary>
        /// <param name="tarifIdentifiant">Tarif identifiant.</param>
        public void ImprimerAccordFinancementConcessionDirect(TarifIdentifiant tarifIdentifiant)
        {
            // The messages about unmet decision conditions that come back through the out
            // parameter are not used here.
            string[] decisionNonRespecteeMessage;
            GestionAccordContext.ImprimerAccordFinancementConcession(tarifIdentifiant, out decisionNonRespecteeMessage);
        }

        /// <summary>
        /// Imprimer accord financement direct.
        /// </summary>
        public void ImprimerAccordFinancementDirect()
        {
            // Passes no identifier. In GenererAccordFinancementAvecEcranAgence this runs only
            // after GestionAccordContext.Demarrer has received the identifier.
            GestionAccordContext.ImprimerAccordFinancement(null);
        }


        /// <summary>
        /// Imprimer le bon de commande
        /// </summary>
        /// <param name="tarifIdentifiant">Tarification</param>
        public void ImprimerBonDeCommande(TarifIdentifiant tarifIdentifiant)
        {
            // Print requests go straight to ImpressionService with the given identifier.
            ImpressionService.ImprimerBonDeCommande(tarifIdentifiant);
        }

        /// <summary>
        ///  Imprimer le bon de commande
        /// </summary>
        public void ImprimerBonDeCommande()
        {
            // Prints the order identifier stored by DemarreCommande.
            ImprimerBonDeCommande(CommandeTarification);
        }

        /// <summary>
        /// Imprimer les documents contractuels
        /// </summary>
        /// <param name="tarifIdentifiant">Tarification</param>
        /// <param name="estRectoVerso">Si le document doit etre imprime en recto/verso</param>
        public void ImprimerDocumentsContractuels(TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            ImpressionService.ImprimerDocumentsContractuels(tarifIdentifiant, estRectoVerso);
        }

        /// <summary>
        /// Imprimer la liasse de livraison sur la synthèse de la tarification
        /// </summary>
        /// <param name="estRectoVerso"> Si le document doit etre imprimé en recto/verso</param>
        public void ImprimerLiasseLivraison(bool estRectoVerso)
        {
            // Uses SyntheseTarification, set by DemarreSyntheseTarification.
            ImprimerLiasseLivraison(SyntheseTarification, estRectoVerso);
        }

        /// <summary>
        /// Imrpimer la liasse de livraison
        /// </summary>
        /// <param name="tarifIdentifiant">Tarification</param>
        /// <param name="estRectoVerso">Si le document doit etre imprime en recto/verso</param>
        public void ImprimerLiasseLivraison(TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            ImpressionService.ImprimerLiasseLivraison(tarifIdentifiant, estRectoVerso);
        }

        /// <summary>
        /// Imprimer les documents contractuels sur la synthèse de la tarification
        /// </summary>
        /// <param name="estRectoVerso"> Si le document doit etre imprimé en recto/verso</param>
        public void ImprimerDocumentsContractuelsEnSyntheseTarification(bool estRectoVerso)
        {
            // Uses SyntheseTarification, like ImprimerLiasseLivraison(bool).
            ImprimerDocumentsContractuels(SyntheseTarification, estRectoVerso);
        }

        /// <summary>
        /// Imprimer mandat.
        /// </summary>
        /// <param name="tarifIdentifiant">Tarif identifiant.</param>
        public void ImprimerMandat(TarifIdentifiant tarifIdentifiant)
        {
            ImpressionService.ImprimerMandat(tarifIdentifiant);
        }

        /// <summary>
        /// Annule le dernier mandat.
        /// </summary>
        /// <param name="idTarification">Identifiant tarification.</param>
        public void MandatAnnulerDernier(long idTarification)
        {
            // Takes the raw tarification id rather than a stored identifier, and acts for the
            // current user.
            ServiceMetierTelefi.PorteFeuilleMandatAnnulerDernierMandat(UtilisateurEnCours, idTarification);
        }

        /// <summary>
        /// Signe le mandat.
        /// </summary>
        /// <param name="idTarification">Identifiant tarification.</param>
        /// <param name="dateSignature">Date de signature.</param>
        public void MandatSignerMandat(long idTarification, DateTime dateSignature)
        {
            // Same raw-id call shape as MandatAnnulerDernier, with the signature date added.
            ServiceMetierTelefi.PorteFeuilleMandatSignerMandat(UtilisateurEnCours, idTarification, dateSignature);
        }

        /// <summary>
        /// Modify the affaire.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        public void ModifierAffaire(TarifIdentifiant tarifIdentifiant)
        {
            // Logs before handing the identifier to the dossier-assembly context, which starts the
            // affaire for modification.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Modification de l'affaire idTarif:{0}", tarifIdentifiant.Id));
            MontageDossierContext.DemarreAffaire(tarifIdentifiant);
        }

        /// <summary>
        /// Modify the affaire en synthese tarification.
        /// </summary>
        public void ModifierAffaireEnSyntheseTarification()
        {
            // Sends the tarification stored by DemarreSyntheseTarification down the same path,
            // including the log line.
            ModifierAffaire(SyntheseTarification);
        }

        /// <summary>
        /// Modifie le gestionnaire.
        /// </summary>
        /// <param name="loginNouveauGestionnaire">Login de l'utilisateur cible</param>
        public void ModifierGestionnaire(string loginNouveauGestionnaire)
        {
            // Works on the rows chosen by DemarreModificationDeGestion, which are enumerated
            // directly, so the selection must have been made first.
            var listTarif = EnModificationDeGestion.Select(t => t.GetTarifIdentifiant(UtilisateurEnCours)).ToList();
            ServiceMetierTelefi.PorteFeuilleModifierGestionnaire(UtilisateurEnCours, listTarif, loginNouveauGestionnaire);
        }

        /// <summary>
        /// Modify service gestion.
        /// </summary>
        /// <param name="serviceCode">Le service.</param>
        public void ModifierServiceGestion(string serviceCode)
        {
            // Same selection as ModifierGestionnaire, sent with the new service code instead of a
            // login.
            var listTarif = EnModificationDeGestion.Select(t => t.GetTarifIdentifiant(UtilisateurEnCours)).ToList();
            ServiceMetierTelefi.PorteFeuilleModifierServiceGestion(UtilisateurEnCours, listTarif, serviceCode);
        }

        /// <summary>
        /// Modify utilisateur.
        /// </summary>
        /// <param name="loginNouvelUtilisateur">Login du nouvel utilisateur.</param>
        public void ModifierUtilisateur(string loginNouvelUtilisateur)
        {
            // Does nothing when the global context does not allow choosing an account.
            if (!TelefiGlobalContext.PeutChosirCompte)
            {
                return;
            }
            // Takes the first user the authentication lookup returns; First throws
            // InvalidOperationException when none is found, leaving the current user unchanged. On
            // success the global context's user is overridden, so UtilisateurEnCours and every
            // later service call in this class use the new user.
            var newUser = ServiceMetierTelefi.AuthentificationGetUtilisateur(loginNouvelUtilisateur).First();
            TelefiGlobalContext.SurchargeUtilisateurEnCours(newUser);
        }

        /// <summary>
        /// Ajoute une note sur le projet.
        /// </summary>
        /// <param name="note">La note à sauver</param>
        /// <returns>la note sauvée</returns>
        public Note NoteAjouter(Note note)
        {
            // Saves the note for the current user and returns what the service returns.
            return ServiceMetierTelefi.GestionNoteSave(UtilisateurEnCours, note);
        }

        /// <summary>
        /// Obtenir les gestionnaires possibles.
        /// </summary>
        /// <returns>La liste des gestionnaires</returns>
        public List<Utilisateur> ObtenirGestionnairePossibles()
        {
            // Reads the lazily loaded list instead of calling ObtenirGestionnairePossibleSansCache
            // directly.
            return GestionnairesPossiblesLazy.Value;
        }

        /// <summary>
        /// Obtenir tarification en gestion devis.
        /// </summary>
        /// <returns>Le tarif</returns>
        public List<TarifList> ObtenirTarificationEnGestionDevis()
        {
            // Returns the selection list itself, not a copy, so changes made by a caller affect
            // this context.
            return EnGestionDevis;
        }

        /// <summary>
        /// Obtenir tarification en gestion notes.
        /// </summary>
        /// <returns>Le tarif</returns>
        public long ObtenirTarificationEnGestionNotes()
        {
            // Returns the project id of the notes tarification, or 0 when it has none, so 0 means
            // no project.
            if (GestionNotesTarification.AProjetId)
            {
                return GestionNotesTarification.ProjetId.GetValueOrDefault(0);
            }
            return 0;
        }

        /// <summary>
        /// Obtenir tarification en modification de gestion.
        /// </summary>
        /// <returns>The<see cref="List"/>.</returns>
        public List<TarifList> ObtenirTarificationEnModificationDeGestion()
        {
            // As with ObtenirTarificationEnGestionDevis, the list itself is returned.
            return EnModificationDeGestion;
        }

        /// <summary>
        /// Passer affaire en sans suite.
        /// </summary>
        /// <param name="tarifIdentifiant">Le tarif sélectionné.</param>
        public void PasserSansSuite(TarifIdentifiant tarifIdentifiant)
        {
            // Acts immediately through the business service. DernierResultatRechercheAffaires is
            // not refreshed here.
            ServiceMetierTelefi.PorteFeuillePasserSansSuite(UtilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Reactive affaire en sans suite.
        /// </summary>
        /// <param name="tarifIdentifiant">Le tarif sélectionné.</param>
        public void Reactiver(TarifIdentifiant tarifIdentifiant)
        {
            // Counterpart of PasserSansSuite; the last search result is likewise left as it was.
            ServiceMetierTelefi.PorteFeuilleReactiver(UtilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Retourne la liste des statuts histo d'une tarification
        /// </summary>
        /// <param name="tarifIdentifiant">L'identifiant de tarification</param>
        /// <returns>Le resultat de la recherche</returns>
        public List<StatutHisto> PorteFeuilleFindAllStatutHistoByIdTarif(TarifIdentifiant tarifIdentifiant)
        {
            // Forwards the identifier and current user to the service and returns its list
            // unchanged.
            return ServiceMetierTelefi.PorteFeuilleFindAllStatutHistoByIdTarif(UtilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Retourne la liste des notes d'une tarification en mode projet
        /// </summary>
        /// <param name="idProjet">L'id du projet</param>
        /// <returns>Le resultat de la recherche</returns>
        public List<Note> PorteFeuilleGetNotesProjetByIdProjet(long idProjet)
        {
            // Reads project notes by project id for the current user.
            // ObtenirTarificationEnGestionNotes supplies such an id, with 0 when there is none.
            return ServiceMetierTelefi.PorteFeuilleGetNotesProjetByIdProjet(UtilisateurEnCours, idProjet);
        }

        /// <summary>
        /// Recherche des affaires
        /// </summary>
        /// <param name="critereRechercheAffaires">Critères de recherche sélectionnés par l'utilisateur.</param>
        /// <returns>Le résultat de la recherche de la recherche</returns>
        public ResultatRechercheAffaires RechercheAffaires(CritereRechercheAffaires critereRechercheAffaires)
        {
            // A null criterion is rejected before logging, because the log lambda and the
            // dictionary update both read it.
            if (critereRechercheAffaires == null)
            {
                throw new ArgumentNullException("critereRechercheAffaires");
            }

            // Each optional field is replaced by a bracketed placeholder when missing, so the line
            // always carries seven values. The lambda defers formatting until Info is enabled.
            ServiceLoggerMetier.LoggerPortefeuille.Info(
                m => m("RechercheAffaires: Type:'{0}', TypePhase:'{1}', du {2} au {3}, NumAffaire:'{4}', Concession:'{5}', NumProjet:'{6}'",
                    critereRechercheAffaires.Type,
                    critereRechercheAffaires.TypePhase != null ? critereRechercheAffaires.TypePhase.Libelle : "<sans TypePhase>",
                    critereRechercheAffaires.DateDebutPeriode.HasValue ? critereRechercheAffaires.DateDebutPeriode.ToString() : "<sans date de début>",
                    critereRechercheAffaires.DateFinPeriode.HasValue ? critereRechercheAffaires.DateFinPeriode.ToString() : "<sans date de fin>",
                    !string.IsNullOrEmpty(critereRechercheAffaires.NumeroAffaire) ? critereRechercheAffaires.NumeroAffaire : "<sans numéro d'affaire>",
                    !string.IsNullOrEmpty(critereRechercheAffaires.ConcessionCode) ? critereRechercheAffaires.ConcessionCode : "<sans code de concession>",
                    !string.IsNullOrEmpty(critereRechercheAffaires.NumeroProjet) ? critereRechercheAffaires.NumeroProjet : "<sans numéro de projet>"));

            // On garde le contexte des derniers paramètres de recherche
            ContextCriteresRechercheAffaires[critereRechercheAffaires.Type] = critereRechercheAffaires;

            // The criterion is remembered before the query runs, so it is kept even if the query
            // throws. GetMethodeRechercheAffaires picks a delegate from the type and phase, and
            // invoking it with ServiceMetierTelefi runs the service query. Criterion fields and
            // the current user are read at this moment, inside the delegate.
            List<TarifList> resultatRecherche = GetMethodeRechercheAffaires(critereRechercheAffaires)(ServiceMetierTelefi);

            // The new result becomes the last result and is also returned, which lets EnvoyerDevis
            // and GenererDevisPFPMail read the refreshed rows from
            // DernierResultatRechercheAffaires.
            return DernierResultatRechercheAffaires = new ResultatRechercheAffaires(critereRechercheAffaires, resultatRecherche);
        }

        /// <summary>
        /// Save la commande tarification.
        /// </summary>
        /// <param name="tarifBOWrapper">The tarif.</param>
        /// <returns>la tarif à jour.</returns>
        public TarifBOWrapper SaveCommandeTarification(TarifBOWrapper tarifBOWrapper)
        {
            // The log names CommandeTarification, but the wrapper saved is the argument; the
            // service's returned tarification is passed back.
            ServiceLoggerMetier.LoggerPortefeuille.Info(m => m("Sauvegarde de la tarif idTarif:{0} NumAffaire:{1} pour la commande", CommandeTarification.Id, CommandeTarification.NumeroAffaire));
            return ServiceMetierTelefi.MontageDossierSauvegardeTarification(UtilisateurEnCours, tarifBOWrapper);
        }

        /// <summary>
        /// Mettre à jour la valeur du champ "TarificationEnCoursDeModification" du service de portefeuille
        /// </summary>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <param name="idTarif">L'identifiant de tarification</param>
        /// <param name="tarifEnCoursDeModif">La valeur du champ "En cours" de modification</param>
        /// <returns>True/False selon le succès</returns>
        public bool TarificationEnCoursDeModif(Utilisateur utilisateur, long idTarif, bool tarifEnCoursDeModif)
        {
            // Unlike the other calls, the user is supplied by the caller rather than taken from
            // the global context.
            return ServiceMetierTelefi.PorteFeuilleTarificationEnCoursDeModif(utilisateur, idTarif, tarifEnCoursDeModif);
        }

        public IEnumerable<string> ObtenirBicDepuisIban(string iban)
        {
            // The provenance code sent depends only on whether the current user is external;
            // VerifierValiditeInformationsBancaires makes the same choice.
            var provenance = TelefiGlobalContext.UtilisateurEnCours.IsExterne ? "OTEV" : "OTEA";
            return ServiceMetierTelefi.ObtenirBicDepuisIban(UtilisateurEnCours, iban, provenance);
        }

        /// <summary>
        /// Verifies the validité informations bancaires.
        /// </summary>
        /// <param name="codeBIC">The code bic.</param>
        /// <param name="iban">The iban.</param>
        /// <returns>Retourne une banque si codeBIC validé.</returns>
        public IBanque VerifierValiditeInformationsBancaires(string codeBIC, string iban)
        {
            // Each pair uses the IBAN as key and the BIC as value.
            List<KeyValuePair<string, string>> ListCodebicIban = new List<KeyValuePair<string, string>>();

            // A pair is added only when both values are present; otherwise the service is called
            // with an empty list.
            if (!string.IsNullOrEmpty(codeBIC) && !string.IsNullOrEmpty(iban))
            {
                KeyValuePair<string, string> kv = new KeyValuePair<string, string>(iban, codeBIC);
                ListCodebicIban.Add(kv);
            }

            var provenance = TelefiGlobalContext.UtilisateurEnCours.IsExterne ? "OTEV" : "OTEA";
            var resultatControle = ServiceMetierTelefi.MontageDossierDemandeControleDonneesBancaires(UtilisateurEnCours, ListCodebicIban, provenance);

            // A non-null first error message means the control failed, and null is returned.
            // Errors that follow a null first entry are not considered.
            if (resultatControle.MessageErreurs != null && resultatControle.MessageErreurs.Count > 0 && resultatControle.MessageErreurs.First() != null)
            {
                // erreur dans client Telefi
                return null;
            }

            // On success, the first controlled item supplies the bank code, looked up in the
            // referential, and the branch code used with it to resolve the IBanque returned.
            var banque = ReferentielRepository.CodesBanque.Get(resultatControle.Items.First().CodeBanque);

            return ReferentielRepository.Banques.GetBanque(banque, resultatControle.Items.First().CodeGuichet);
        }

        /// <summary>
        /// Enregistre une tarification dans le cache du portefeuille Recent
        /// </summary>
        /// <param name="tarifList">La tarification</param>
        /// <returns>Vrai si un ajout a correctement été effectué sinon Faux</returns>
        public bool PortefeuilleRecentAddToCache(TarifList tarifList)
        {
            // Without access to the recent portfolio, nothing is stored and false is returned.
            if (!PeutAccederPortefeuilleRecentAgence)
            {
                return false;
            }

            try
            {
                // Two kinds of entries share the local store: one per tarification, keyed by its
                // id, and a single index entry, whose key carries no id, listing the cached ids.
                var recentStoreKey = ServiceMetierTelefi.GetStoreKey<TarifList>(null, tarifList.IdTarification.ToString());
                var listIdCacheStoreKey = ServiceMetierTelefi.GetStoreKey<TarifListIdCache>(null, string.Empty);

                TarifListIdCache currentTarifListCache;
                // A missing index starts as an empty list, so the first cached tarification
                // creates it.
                PortefeuilleRecent.TryRetrieveLocally(listIdCacheStoreKey, out currentTarifListCache);
                if (currentTarifListCache == null)
                {
                    currentTarifListCache = new TarifListIdCache { ListIdTarification = new List<long>() };
                }

                // The id is appended and the index rewritten only when the id is new, which keeps
                // the index free of duplicates. Example: index 5, 7 and tarification 9 give 5, 7,
                // 9; tarification 7 leaves the index as is.
                if (currentTarifListCache.ListIdTarification.All(t => t != tarifList.IdTarification.GetValueOrDefault()))
                {
                    currentTarifListCache.ListIdTarification.Add(tarifList.IdTarification.GetValueOrDefault());
                    PortefeuilleRecent.PersistLocally(listIdCacheStoreKey, ApplicationDateTime.Now, currentTarifListCache);
                }

                // The tarification entry itself is always rewritten with the current time, so
                // caching an already listed tarification refreshes its stored row and timestamp.
                PortefeuilleRecent.PersistLocally(recentStoreKey, ApplicationDateTime.Now, tarifList);
                return true;
            }
            catch (Exception exception)
            {
                // Any storage or service error is logged as a warning and reported as false rather
                // than thrown.
                Logger.Warn(m => m("Erreur lors de la création des cache portefeuille récent"), exception);
                return false;
            }
        }

        /// <summary>
        /// Recupère le cache du portefeuille recent et rafraichit les dates qui ont expirés
        /// </summary>
        /// <param name="expirationDate">La date d'expiration</param>
        /// <param name="forceRefreshDateTime">La date de force refresh</param>
        /// <param name="doitForcerRefresh">Si l'utilisateur souhaite forcer le refresh</param>
        /// <param name="aRafraichis">Si on a rafraichis le cache oui ou non</param>
        /// <returns>La liste de tarification</returns>
        public List<TarifList> PortefeuilleRecentGetCacheWithExpiration(DateTime expirationDate, DateTime forceRefreshDateTime, bool doitForcerRefresh, out bool aRafraichis)
        {
            // aRafraichis must be assigned before any return. It stays false on every early exit
            // and on error.
            aRafraichis = false;
            try
            {
                var listIdCacheStoreKey = ServiceMetierTelefi.GetStoreKey<TarifListIdCache>(null, string.Empty);
                TarifListIdCache currentTarifListCache;
                DateTime listIdCacheDateTime;
                // No index stored means no recent portfolio, reported as null.
                if (!PortefeuilleRecent.TryRetrieveLocallyWithExpiration(listIdCacheStoreKey, out currentTarifListCache, out listIdCacheDateTime))
                {
                    return null;
                }

                // Unless forced, the refresh runs only when the index was written on or before the
                // force-refresh day, comparing dates without time; otherwise null is returned.
                // Example: an index written on day 12 with a force-refresh day of 10 returns null;
                // one written on day 9 refreshes.
                if (listIdCacheDateTime.Date > forceRefreshDateTime.Date && !doitForcerRefresh)
                {
                    return null;
                }

                // From here on the caller is told a refresh happened, even if an error below then
                // returns null.
                aRafraichis = true;
                var currentTarifListCacheList = new List<TarifList>();
                // Iterates over a copy of the id list, because expired ids are removed from the
                // original inside the loop, which would otherwise throw during enumeration.
                foreach (long idTarification in currentTarifListCache.ListIdTarification.ToList())
                {
                    TarifList currentTarification;
                    DateTime recentLastModifiedDateTime;
                    PortefeuilleRecent.TryRetrieveLocallyWithExpiration(ServiceMetierTelefi.GetStoreKey<TarifList>(null, idTarification.ToString()), out currentTarification, out recentLastModifiedDateTime);
                    // A stored entry last written before the expiration day is dropped from the
                    // index and not refreshed. Example: with expiration day 20, an entry written
                    // on day 18 is dropped, and one written on day 20 is kept.
                    if (recentLastModifiedDateTime.Date < expirationDate.Date && currentTarification != null)
                    {
                        currentTarifListCache.ListIdTarification.Remove(currentTarification.IdTarification.GetValueOrDefault());
                        continue;
                    }
                    currentTarifListCacheList.Add(currentTarification);
                }

                var tarifIds = new List<string>();
                foreach (var tarifList in currentTarifListCacheList)
                {
                    // Each kept tarification is identified for the service by its affaire number
                    // when it has one, else by its id as text.
                    tarifIds.Add(!string.IsNullOrEmpty(tarifList.NoAffaire) ? tarifList.NoAffaire : tarifList.IdTarification.ToString());
                }

                // The service returns the current rows for those identifiers; these rows are what
                // the method returns.
                var refreshTarificationList = ServiceMetierTelefi.PortefeuilleAgenceRecentGetTarifListByIdentifiant(TelefiGlobalContext.UtilisateurEnCours, tarifIds);

                // The store is cleared and then rewritten, the pruned index first and then each
                // refreshed row with the current time. Expired rows thus disappear, and kept rows
                // get a new timestamp.
                PortefeuilleRecent.Clear();
                PortefeuilleRecent.PersistLocally(listIdCacheStoreKey, ApplicationDateTime.Now, currentTarifListCache);

                refreshTarificationList.ForEach(
                    t => PortefeuilleRecent.PersistLocally(ServiceMetierTelefi.GetStoreKey<TarifList>(null, t.IdTarification.ToString()), ApplicationDateTime.Now, t));

                return refreshTarificationList;
            }
            catch (Exception exception)
            {
                Logger.Warn(m => m("Erreur lors de la récuperation du cache avec refresh forcé du portefeuille récent"), exception);
                return null;
            }
        }

        /// <summary>
        /// Recupère le cache du portefeuille recent qui a des valeurs eu changé en delta sur le webservice
        /// </summary>
        /// <returns>La liste de tarification</returns>
        public List<TarifList> PortefeuilleRecentGetCacheDelta()
        {
            // Set when some cached id has to go, so the index is rewritten only when it changed.
            bool needToRewriteCurrentListIdCache = false;
            try
            {
                var listIdCacheStoreKey = ServiceMetierTelefi.GetStoreKey<TarifListIdCache>(null, string.Empty);
                TarifListIdCache currentTarifListCache;
                // Without an index there is nothing to refresh, and null is returned.
                if (!PortefeuilleRecent.TryRetrieveLocally(listIdCacheStoreKey, out currentTarifListCache))
                {
                    return null;
                }

                // One service call gets the last modification time of every cached id, keyed by
                // id; ids it does not return are treated as gone.
                var refreshTarifListModifDateTime = ServiceMetierTelefi.PortefeuilleRecentGetTarifLastModifDateTime(currentTarifListCache.ListIdTarification);

                var localCurrentTarifListCacheList = new List<TarifList>();
                var removedIdentifiants = new List<long>();

                // Removals are collected and applied after the loop, because this loop enumerates
                // the index list itself and removing from it during the loop would throw.
                foreach (var idTarification in currentTarifListCache.ListIdTarification)
                {
                    TarifList currentTarification;
                    DateTime recentLastModifiedDateTime;
                    PortefeuilleRecent.TryRetrieveLocallyWithExpiration(ServiceMetierTelefi.GetStoreKey<TarifList>(null, idTarification.ToString()), out currentTarification, out recentLastModifiedDateTime);
                    // A row is kept only when it exists locally and the service still knows its
                    // id.
                    if (currentTarification != null && refreshTarifListModifDateTime.ContainsKey(currentTarification.IdTarification.GetValueOrDefault()))
                    {
                        // When the stored timestamp is older than the service's modification time,
                        // the row is fetched again by affaire number or id text; otherwise the
                        // local copy is kept. Example: stored at time 1 and modified at time 2
                        // means a fresh fetch, while a row stored after its last modification is
                        // reused.
                        localCurrentTarifListCacheList.Add(recentLastModifiedDateTime < refreshTarifListModifDateTime[currentTarification.IdTarification.GetValueOrDefault()] ? ServiceMetierTelefi.PortefeuilleAgenceRecentGetTarifListByIdentifiant(TelefiGlobalContext.UtilisateurEnCours, new List<string> { !string.IsNullOrEmpty(currentTarification.NoAffaire) ? currentTarification.NoAffaire : currentTarification.IdTarification.ToString() }).FirstOrDefault() : currentTarification);
                    }
                    else
                    {
                        // Ids with no local row or no server time are dropped from the index.
                        removedIdentifiants.Add(idTarification);
                        needToRewriteCurrentListIdCache = true;
                    }
                }

                if (needToRewriteCurrentListIdCache)
                {
                    removedIdentifiants.ForEach(i => currentTarifListCache.ListIdTarification.Remove(i));
                    PortefeuilleRecent.PersistLocally(listIdCacheStoreKey, ApplicationDateTime.Now, currentTarifListCache);
                }

                // Returned rows are ordered with the newest tarification date first.
                var result = localCurrentTarifListCacheList.OrderByDescending(t => t.DateTarification).ToList();

                // Every returned row is stored again with the current time, so rows fetched
                // because they changed replace the stale cached copy.
                result.ForEach(t => PortefeuilleRecent.PersistLocally(ServiceMetierTelefi.GetStoreKey<TarifList>(null, t.IdTarification.ToString()), ApplicationDateTime.Now, t));

                return result;
            }
            catch (Exception exception)
            {
                // Errors are logged as a warning and reported as null, as in the other
                // recent-portfolio read.
                Logger.Warn(m => m("Erreur lors de la récuperation du cache avec delta du portefeuille récent"), exception);
                return null;
            }
        }
        
        #endregion

        #region Methodes privées d'instance

        /// <summary>
        /// Ouvre fichier.
        /// </summary>
        /// <param name="func">The func.</param>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            // The file path comes from a caller-supplied service call, so a null delegate is
            // rejected first.
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            string fullFilePath;
            try
            {
                // A failure while producing the file is logged and rethrown with throw;, which
                // keeps the original stack trace for the caller.
                fullFilePath = func(ServiceMetierTelefi);
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), ex);
                throw;
            }

            try
            {
                // Process.Start opens the path with its associated application; an empty or null
                // path opens nothing and raises no error.
                if (!string.IsNullOrEmpty(fullFilePath))
                {
                    Process.Start(fullFilePath);
                }
            }
            catch (Exception ex)
            {
                // The path appears in the warning, shown as <null> when absent, and the exception
                // is rethrown unchanged.
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), ex);
                throw;
            }
        }

        #endregion

        #region Methodes privées

        /// <summary>
        /// Obtient les critères de recherche des affaires en cours ou transférées en mode agence par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut</returns>
        private CritereRechercheAffaires GetCritereRechercheAffaireAgenceParDefaut()
        {
            // Simple agence defaults: study phase, last seven days, no affaire number or manager,
            // an empty provenance list, null service codes and both boolean arguments false.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;
            string numeroAffaire = string.Empty;
            string gestionnaireCode = string.Empty;
            List<string> serviceCodes = null;
            List<string> provenances = new List<string>();

            return CritereRechercheAffaires.RechercheAgence(
                typePhase,
                dateDebutPeriode,
                dateFinPeriode,
                numeroAffaire,
                gestionnaireCode,
                provenances,
                false,
                false,
                serviceCodes);
        }

        /// <summary>
        /// Obtient les critères de recherche des affaires en cours ou transférées en mode concession par défaut
        /// </summary>
        /// <returns>Les critères de recherche des affaires par défaut</returns>
        private CritereRechercheAffaires GetCritereRechercheAffaireConcessionParDefaut()
        {
            // Concession defaults use only the phase, the seven-day window and the web-integration
            // filter.
            var typePhase = ReferentielRepository.TypePhases.EnEtude;
            var dateDebutPeriode = (DateTime?)ApplicationDateTime.Today.AddDays(-7);
            var dateFinPeriode = (DateTime?)ApplicationDateTime.Today;

            // On n'impose pas le critère d'affaire intégrée par le web par défaut
            // Car on en intègre aussi manuellement en Concession
            bool? affaireIntegreeParWeb = null;

            return CritereRechercheAffaires.RechercheConcession(
                typePhase, 
                dateDebutPeriode, 
                dateFinPeriode, 
                affaireIntegreeParWeb);
        }

        /// <summary>
        /// Retourne la methode de Recherche d'affaires a appeler
        /// </summary>
        /// <param name="critereRechercheAffaires">Le critere de recherche</param>
        /// <returns>Un autre lambda function</returns>
        private Func<IServiceMetierTelefi, List<TarifList>> GetMethodeRechercheAffaires(CritereRechercheAffaires critereRechercheAffaires)
        {
            // Stays empty for every type except the simple concession search, where the default
            // sort is set before the delegates capture it.
            string orderProperty = "";

            // Chooses the query from the search type, then from the phase. The returned delegate
            // is run by RechercheAffaires, and a type or phase without a branch yields null.
            switch (critereRechercheAffaires.Type)
            {
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence:
                    // The in-progress phase gives the montage list, filtered by concession,
                    // manager, period and affaire number.
                    if (ReferentielRepository.TypePhases.EstEnCours(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleAgenceGetListTarificationEnMontage(
                                TelefiGlobalContext.UtilisateurEnCours,
                                string.Empty,
                                string.Empty,
                                critereRechercheAffaires.ConcessionCode,
                                critereRechercheAffaires.GestionnaireCode,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                orderProperty,
                                true);
                    }

                    if (ReferentielRepository.TypePhases.EstEnEtude(critereRechercheAffaires.TypePhase))
                    {
                        // In the study phase the two flags select the query: neither gives the
                        // plain study list, automatic transfer wins when both are set, and
                        // acceptance alone gives the acceptance list. This block therefore always
                        // returns.
                        if (!critereRechercheAffaires.TransfertAutomatiquePrevu && !critereRechercheAffaires.RechercheAcceptationDRIS)
                        {
                            return
                                s =>
                                s.PorteFeuilleAgenceGetListTarificationEnEtude(
                                    TelefiGlobalContext.UtilisateurEnCours,
                                    string.Empty,
                                    critereRechercheAffaires.Contractant,
                                    critereRechercheAffaires.NumeroSiren,
                                    critereRechercheAffaires.ConcessionCode,
                                    critereRechercheAffaires.DateDebutPeriode,
                                    critereRechercheAffaires.DateFinPeriode,
                                    critereRechercheAffaires.NumeroAffaire,
                                    critereRechercheAffaires.ServiceCodes,
                                    string.Empty,
                                    critereRechercheAffaires.ProvenanceCodesInclus,
                                    orderProperty,
                                    true);
                        }

                        if (critereRechercheAffaires.TransfertAutomatiquePrevu)
                        {
                            // The count written through out is not used afterwards, here or in the
                            // other queries that return one.
                            long count;
                            return
                                s =>
                                s.PorteFeuilleAgenceGetListTarificationTransfertAutomatiquePrevu(
                                    TelefiGlobalContext.UtilisateurEnCours,
                                    critereRechercheAffaires.ServiceCodes,
                                    orderProperty,
                                    true,
                                    -1,
                                    0,
                                    out count);
                        }

                        if (critereRechercheAffaires.RechercheAcceptationDRIS)
                        {
                            return
                                s =>
                                s.PorteFeuilleAgenceGetListTarificationAcceptationDRIS(
                                    TelefiGlobalContext.UtilisateurEnCours,
                                    string.Empty,
                                    critereRechercheAffaires.Contractant,
                                    critereRechercheAffaires.NumeroSiren,
                                    critereRechercheAffaires.ConcessionCode,
                                    critereRechercheAffaires.DateDebutPeriode,
                                    critereRechercheAffaires.DateFinPeriode,
                                    critereRechercheAffaires.NumeroAffaire,
                                    critereRechercheAffaires.ServiceCodes,
                                    string.Empty,
                                    orderProperty,
                                    true);
                        }
                    }

                    // The transferred phase uses the transferred list; any other phase of a simple
                    // agence search returns null.
                    if (ReferentielRepository.TypePhases.EstTransfereeEkip(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleAgenceGetListTarificationTransferee(
                                TelefiGlobalContext.UtilisateurEnCours,
                                critereRechercheAffaires.ConcessionCode,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                critereRechercheAffaires.ServiceCodes,
                                orderProperty,
                                true);
                    }

                    return null;

                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgenceAvancee:
                    // Selon le critère avant le type de phase
                    if (string.IsNullOrEmpty(critereRechercheAffaires.NumeroProjet))
                    {
                        // Without a project number, users outside project mode search by SIREN.
                        // Project-mode users get the list by tarification, which receives the
                        // affaire number first and also the project number.
                        if (!UtilisateurEnCours.IsActif_ModeProjet)
                        {
                            return
                                s =>
                                s
                                    .PorteFeuilleAgenceGetListTarificationSiren(
                                    UtilisateurEnCours,
                                        string.Empty,
                                        critereRechercheAffaires.Contractant,
                                        critereRechercheAffaires.NumeroSiren,
                                        critereRechercheAffaires.ConcessionCode,
                                        critereRechercheAffaires.DateDebutPeriode,
                                        critereRechercheAffaires.DateFinPeriode,
                                        critereRechercheAffaires.NumeroAffaire,
                                        critereRechercheAffaires.ServiceCodes,
                                        orderProperty,
                                        true);
                            
                        }
                        else
                        {
                            long count;
                            return
                                s =>
                                s
                                    .PorteFeuilleAgenceGetListTarificationByTarification(
                                    UtilisateurEnCours,
                                        critereRechercheAffaires.NumeroAffaire,
                                        out count,
                                        string.Empty,
                                        critereRechercheAffaires.Contractant,
                                        critereRechercheAffaires.NumeroSiren,
                                        critereRechercheAffaires.ConcessionCode,
                                        critereRechercheAffaires.DateDebutPeriode,
                                        critereRechercheAffaires.DateFinPeriode,
                                        critereRechercheAffaires.ServiceCodes,
                                        string.Empty,
                                        critereRechercheAffaires.NumeroProjet,
                                        orderProperty,
                                        true,
                                        -1,
                                        0);
                        }
                    }
                    else
                    {
                        long count;
                        // With a project number, users allowed to select all affaires get the
                        // study list by project, and others get the in-progress list by project;
                        // the phase is not consulted in this branch.
                        if (UtilisateurEnCours.IsActif_SelectionnerToutesAffaires)
                        {
                            return
                                s =>
                                s
                                    .PorteFeuilleAgenceGetListTarificationEnEtudeByProjet(
                                        UtilisateurEnCours,
                                        string.Empty,
                                        critereRechercheAffaires.Contractant,
                                        critereRechercheAffaires.NumeroSiren,
                                        critereRechercheAffaires.ConcessionCode,
                                        critereRechercheAffaires.DateDebutPeriode,
                                        critereRechercheAffaires.DateFinPeriode,
                                        critereRechercheAffaires.NumeroAffaire,
                                        critereRechercheAffaires.ServiceCodes,
                                        string.Empty,
                                        critereRechercheAffaires.NumeroProjet,
                                        orderProperty,
                                        true,
                                        -1,
                                        0,
                                        out count);
                           
                        }

                        return
                                s =>
                                s.PorteFeuilleAgenceGetListTarificationEnCoursByProjet(
                                    UtilisateurEnCours,
                                    string.Empty,
                                    critereRechercheAffaires.Contractant,
                                    critereRechercheAffaires.NumeroSiren,
                                    critereRechercheAffaires.ConcessionCode,
                                    critereRechercheAffaires.DateDebutPeriode,
                                    critereRechercheAffaires.DateFinPeriode,
                                    critereRechercheAffaires.NumeroAffaire,
                                    critereRechercheAffaires.ServiceCodes,
                                    string.Empty,
                                    critereRechercheAffaires.NumeroProjet,
                                    orderProperty,
                                    true,
                                    -1,
                                    0,
                                    out count);
                    }

                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession:
                    if (string.IsNullOrEmpty(orderProperty))
                    {
                        // Pour les concessions le tri par défaut est Date de tarification.
                        orderProperty = "DATETARIFICATION";
                    }

                    // Simple concession search passes no contractant and false as its last
                    // argument, whereas the advanced variant passes the contractant and true. The
                    // study phase maps to the transferred list in both.
                    if (ReferentielRepository.TypePhases.EstEnCours(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleConcessionGetListTarificationEnCours(
                                UtilisateurEnCours,
                                string.Empty,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                orderProperty,
                                false);
                    }

                    if (ReferentielRepository.TypePhases.EstEnEtude(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleConcessionGetListTarificationTransferee(
                                UtilisateurEnCours,
                                string.Empty,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                orderProperty,
                                false);
                    }

                    return null;

                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionAvancee:
                    // Advanced concession keeps the empty sort property, unlike the simple
                    // concession search.
                    if (ReferentielRepository.TypePhases.EstEnCours(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleConcessionGetListTarificationEnCours(
                                UtilisateurEnCours,
                                critereRechercheAffaires.Contractant,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                orderProperty,
                                true);
                    }

                    if (ReferentielRepository.TypePhases.EstEnEtude(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleConcessionGetListTarificationTransferee(
                                UtilisateurEnCours,
                                critereRechercheAffaires.Contractant,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                orderProperty,
                                true);
                    }

                    return null;

                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite:
                    // Simple multi-site in-progress search passes null for concession and affaire
                    // number, while its study branch passes them; the advanced variant passes both
                    // in either phase.
                    if (ReferentielRepository.TypePhases.EstEnCours(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleExterneMultiSiteGetListTarificationEnCours(
                                UtilisateurEnCours,
                                null,
                                null,
                                critereRechercheAffaires.GestionnaireCode,
                                critereRechercheAffaires.ServiceCodes,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                null,
                                orderProperty,
                                true);
                    }

                    if (ReferentielRepository.TypePhases.EstEnEtude(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleExterneMultiSiteGetListTarificationTransferee(
                                UtilisateurEnCours,
                                null,
                                critereRechercheAffaires.ConcessionCode,
                                critereRechercheAffaires.GestionnaireCode,
                                critereRechercheAffaires.ServiceCodes,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                orderProperty,
                                true);
                    }

                    return null;

                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee:
                    if (ReferentielRepository.TypePhases.EstEnCours(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleExterneMultiSiteGetListTarificationEnCours(
                                UtilisateurEnCours,
                                null,
                                critereRechercheAffaires.ConcessionCode,
                                critereRechercheAffaires.GestionnaireCode,
                                critereRechercheAffaires.ServiceCodes,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                orderProperty,
                                true);
                    }

                    if (ReferentielRepository.TypePhases.EstEnEtude(critereRechercheAffaires.TypePhase))
                    {
                        return
                            s =>
                            s.PorteFeuilleExterneMultiSiteGetListTarificationTransferee(
                                UtilisateurEnCours,
                                null,
                                critereRechercheAffaires.ConcessionCode,
                                critereRechercheAffaires.GestionnaireCode,
                                critereRechercheAffaires.ServiceCodes,
                                critereRechercheAffaires.AffaireIntegreeParWeb,
                                critereRechercheAffaires.DateDebutPeriode,
                                critereRechercheAffaires.DateFinPeriode,
                                critereRechercheAffaires.NumeroAffaire,
                                orderProperty,
                                true);
                    }

                    return null;
                case CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire:
                    // The anteriority search ignores phase and period, and sends only the current
                    // user and the contractant.
                    return
                        s =>
                        s.PorteFeuilleRechercherAnterioriteTiersGestionnaire(
                            UtilisateurEnCours,
                            critereRechercheAffaires.Contractant);
            }

            return null;
        }

        /// <summary>
        /// Initialise le context sur les criteres de recherche en mode agence ou concession
        /// </summary>
        private void InitialiseContextCriteresRechercheAffaires()
        {
            // Add below throws ArgumentException on a duplicate key, so clearing first means each
            // call starts from an empty dictionary.
            ContextCriteresRechercheAffaires.Clear();

            // One mode pair is seeded, checked in the same order as the constructor. If no mode
            // flag is set, none is seeded and only the anteriority entry may exist.
            if (EstEnModeConcession)
            {
                var critereRechercheAffaireConcessionParDefaut = GetCritereRechercheAffaireConcessionParDefaut();
                var critereRechercheAffaireConcessionAvanceeParDefaut = GetCritereRechercheAffaireConcessionAvanceeParDefaut();

                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcession, critereRechercheAffaireConcessionParDefaut);
                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionAvancee, critereRechercheAffaireConcessionAvanceeParDefaut);
            }
            else if (EstEnModeAgence)
            {
                var critereRechercheAffaireAgenceParDefaut = GetCritereRechercheAffaireAgenceParDefaut();
                var critereRechercheAffaireAgenceAvanceeParDefaut = GetCritereRechercheAffaireAgenceAvanceeParDefaut();

                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgence, critereRechercheAffaireAgenceParDefaut);
                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAgenceAvancee, critereRechercheAffaireAgenceAvanceeParDefaut);
            }
            else if (EstEnModeConcessionMultiSite)
            {
                var critereRechercheAffaireConcessionMultiSiteParDefaut = GetCritereRechercheAffaireConcessionMultiSiteParDefaut();
                var critereRechercheAffaireConcessionMultiSiteAvanceeParDefaut = GetCritereRechercheAffaireConcessionMultiSiteAvanceeParDefaut();

                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSite, critereRechercheAffaireConcessionMultiSiteParDefaut);
                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee, critereRechercheAffaireConcessionMultiSiteAvanceeParDefaut);
            }

            // The anteriority type is seeded only for users allowed that search, in any mode. For
            // other users GetCritereRechercheAffaires throws for it until a search of that type
            // runs.
            if (PeutRechercherAnterioriteGestionnaire)
            {
                var critereRechercheAnterioriteTiersGestionnaireParDefaut = GetCritereRechercheAnterioriteTiersGestionnaireParDefaut();
                ContextCriteresRechercheAffaires.Add(CritereRechercheAffaires.CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire, critereRechercheAnterioriteTiersGestionnaireParDefaut);
            }
        }

        /// <summary>
        /// Obtient les gestionnaires possible.
        /// </summary>
        /// <returns>La liste des gestionnaires</returns>
        private List<Utilisateur> ObtenirGestionnairePossibleSansCache()
        {
            // Unpaged, sorted ascending by Nom, and restricted to users with individualised
            // management who are active or recently closed.
            var filtre = new UtilisateurRechercheCritere
            {
                Paginee = false,
                IsActifGestionIndividualisee = true,
                Order = ESortDirection.Ascending,
                OrderProperty = "Nom",
                UtilisateurActifOuClotureRecente = true
            };
            var resultat = ServiceMetierTelefi.PorteFeuilleRechercherUtilisateur(UtilisateurEnCours, filtre);
            // A null result or item list becomes an empty list, so this loader never returns null.
            if (resultat == null || resultat.Items == null)
            {
                return new List<Utilisateur>();
            }
            return resultat.Items;
        }

        #endregion
    }
}
