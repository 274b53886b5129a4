/*
 * A single shared client-side entry point to the remote Telefi service. Each public method builds
 * credentials from a user, either the one passed in or the global context's current user, and
 * hands one remote operation to Execute as a lambda. Where a store key is built, the call goes
 * through ExecuteRemoteOrLocal instead. The constructor checks every dependency, subscribes to the
 * context's user and test-mode change events, and starts on the external normal endpoint name.
 * MajReferentiel loads the referential update dates lazily, once, under LockObject.
 * Personalisation never calls the remote service and is read and written only through local
 * persistence.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    using Pribenia.Telefi.Bo.Application;

    using MajReferentiel =  Pribenia.Telefi.Bo.Application.MajReferentiel;

    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IServiceMetierTelefi))]
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        #region Custom throwed exceptions
        /// <summary>
        /// Code and message pair describing a service call refused because the application runs in
        /// disconnected mode.
        /// </summary>
        private const string SERVICE_CALL_FORBIDDEN_CODE = "ERREUR_APPEL_METHODE_SERVICE_INTERDIT";
        private const string SERVICE_CALL_FORBIDDEN_MSG = "Appel de méthode de service impossible car l'application est actuellement en mode déconnecté";

        /// <summary>
        /// Code and message pair for a disconnected application whose requested result is also
        /// absent from local storage.
        /// </summary>
        private const string SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_CODE = "ERREUR_APPEL_METHODE_SERVICE_IMPOSSIBLE_SANS_DONNEE_LOCALE";
        private const string SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_MSG = "Impossible de récupérer le résultat de la méthode de service car l'application est actuellement en mode déconnecté et que la donnée demandée n'est pas stockée localement";
        #endregion Custom throwed exceptions

        #region Private fields
        /// <summary>
        /// Clock used to stamp MajReferentielDateDerniereRecuperation, so the recorded time follows
        /// the application's own notion of now.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Serialises the first load of _majReferentiel so that concurrent readers of
        /// MajReferentiel trigger a single fetch.
        /// </summary>
        private readonly object LockObject = new object();

        /// <summary>
        /// Turns a Utilisateur, a login, or a login and password into the credential objects that
        /// are passed to remote calls.
        /// </summary>
        private readonly CredentialsBuilder CredentialsBuilder;

        private readonly GenerateurFluxXMLReporting GenerateurFluxXmlReporting;

        /// <summary>
        /// Its ApplicationWise store holds the per-login Personnalisation written and read below.
        /// </summary>
        private readonly LocalPersister LocalPersister;

        /// <summary>
        /// Supplies the endpoint configuration names that the endpoint properties compare against.
        /// </summary>
        private readonly ParametreurLocal ParametreurLocal;

        private readonly ServiceMetierTelefiStatsCollector ServiceMetierTelefiStatsCollector;

        /// <summary>
        /// Holds UtilisateurEnCours, which some methods use instead of a parameter, and raises the
        /// change events subscribed in the constructor.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        ///     Référence mutable au MajReferentiel.
        ///     Utiliser exclusivement la propriété MajReferentiel qui est Singleton.
        /// </summary>
        private MajReferentiel _majReferentiel;

        /// <summary>
        /// Name of the WCF endpoint configuration currently selected. It starts as the external
        /// normal endpoint and is compared by name in EstEnUtilisationEndPointExterne and
        /// EstEnUtilisationEndPointInterne.
        /// </summary>
        private string _remoteServiceTelefiWcfEndpointConfigurationName;
        #endregion Private fields

        #region Constructors
        /// <summary>
        /// Every dependency is mandatory. A null one throws ArgumentNullException naming the
        /// parameter, before any field is assigned or any event is subscribed.
        /// </summary>
        public ServiceMetierTelefi(
            ITelefiGlobalContext telefiGlobalContext,
            IApplicationDateTime applicationDateTime,
            ParametreurLocal parametreurLocal,
            LocalPersister localPersister,
            GenerateurFluxXMLReporting generateurFluxXmlReporting,
            ServiceMetierTelefiStatsCollector serviceMetierTelefiStatsCollector,
            CredentialsBuilder credentialsBuilder)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            if (parametreurLocal == null)
            {
                throw new ArgumentNullException("parametreurLocal");
            }

            if (localPersister == null)
            {
                throw new ArgumentNullException("localPersister");
            }

            if (generateurFluxXmlReporting == null)
            {
                throw new ArgumentNullException("generateurFluxXmlReporting");
            }

            if (serviceMetierTelefiStatsCollector == null)
            {
                throw new ArgumentNullException("serviceMetierTelefiStatsCollector");
            }

            if (credentialsBuilder == null)
            {
                throw new ArgumentNullException("credentialsBuilder");
            }

            TelefiGlobalContext = telefiGlobalContext;
            // Through these handlers the shared context holds a reference to this singleton, so
            // user and test-mode changes reach it for as long as the context lives.
            TelefiGlobalContext.UtilisateurEnCoursChanged += UtilisateurEnCoursChanged;
            TelefiGlobalContext.ModeTestChanged += ModeTestChanged;
            ApplicationDateTime = applicationDateTime;
            ParametreurLocal = parametreurLocal;
            LocalPersister = localPersister;
            GenerateurFluxXmlReporting = generateurFluxXmlReporting;
            ServiceMetierTelefiStatsCollector = serviceMetierTelefiStatsCollector;
            CredentialsBuilder = credentialsBuilder;

            //
            // Au lieu de utiliser une propriété pour stocker la chaine "endpoint" (en effet, l'info est facilement récupérable
            // grâce à la réfèrence courante sur le Parametreur), et de devoir à chaque fois faire un Where pour récupérer la valeur
            // en fonction de la référence, On va directement réaffecter le champs RemoteServiceTelefiWcfEndpointConfigurationName
            // sur la bonne config.
            //
            _remoteServiceTelefiWcfEndpointConfigurationName = ParametreurLocal.RemoteServiceTelefiEndPointExterneNormal.Value;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        ///     Retourne TRUE si l'endpoint de service WCF utilisé est le endpoint externe.
        ///     Retourne FALSE dans tous les autres cas.
        /// </summary>
        protected bool EstEnUtilisationEndPointExterne
        {
            // Matches either external name, normal or test. For example, a name equal to the
            // external test value fails the first check and returns true from the second.
            // string.Equals here is ordinal and case-sensitive, and two nulls compare equal.
            get
            {
                if (string.Equals(_remoteServiceTelefiWcfEndpointConfigurationName, ParametreurLocal.RemoteServiceTelefiEndPointExterneNormal.Value))
                {
                    return true;
                }

                if (string.Equals(_remoteServiceTelefiWcfEndpointConfigurationName, ParametreurLocal.RemoteServiceTelefiEndPointExterneTest.Value))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        ///     Retourne true si l'endpoint de service WCF est l'endpoint interne.
        ///     Retourne false dans tous les autres cas.
        /// </summary>
        protected bool EstEnUtilisationEndPointInterne
        {
            // Only the internal name matches. A name that is neither external nor internal makes
            // both endpoint properties false.
            get
            {
                return string.Equals(_remoteServiceTelefiWcfEndpointConfigurationName, ParametreurLocal.RemoteServiceTelefiEndPointInterne.Value);
            }
        }

        /// <summary>
        ///     Référence courante connue sur les données du MajReferentiel. Singleton.
        /// </summary>
        private MajReferentiel MajReferentiel
        {
            // Double-checked locking: the outer null test skips the lock once data is loaded, and
            // the inner test stops a thread that waited on the lock from fetching a second time.
            // If the fetch returns null, the field stays null and the next read fetches again. If
            // the fetch throws, no retrieval date is recorded.
            get
            {
                if (_majReferentiel == null)
                {
                    lock (LockObject)
                    {
                        if (_majReferentiel == null)
                        {
                            // On récupère les dates de MAJ depuis les métier.
                            _majReferentiel = ReferentielGetDatesMiseAJourReferentiels();

                            // Stockage de la date de récup pour éviter le MAJ en boucle et permettre la vérification du MAJRef à notre guise
                            // sans avoir à tout refaire.
                            MajReferentielDateDerniereRecuperation = ApplicationDateTime.Now;
                        }
                    }
                }

                return _majReferentiel;
            }
        }

        /// <summary>
        ///     Date de la dernière fois que l'on est allé récupérer le MajRef
        /// </summary>
        private DateTime MajReferentielDateDerniereRecuperation { get; set; }
        #endregion Properties


        #region Impl
        /// <summary>
        /// Credentials come from the given user, and valeur and champAD reach FindAgentsSG
        /// unchanged. No null check is made on the user here.
        /// </summary>
        public List<AgentSG> AccueilFindAgentSG(Utilisateur utilisateur, string valeur, string champAD)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.FindAgentsSG(credentials, valeur, champAD));
        }

        public List<MessageFront> AccueilFindAllMessageMarketing(Utilisateur utilisateur)
        {
            // The null user is rejected before any credentials or store key are built.
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The key is derived from the MessageFront type and the "Accueil" tag, and the user is
            // not among its arguments.
            string storeKey = GetStoreKey<MessageFront>(null, "Accueil");

            // ExecuteRemoteOrLocal receives the store key together with the remote call, unlike
            // the plain Execute calls in this class.
            return ExecuteRemoteOrLocal(
                storeKey,
                serviceTelefi =>
                {
                    return serviceTelefi.FindAllMessage(credentials);
                });
        }

        /// <summary>
        /// Only the EKIP code is sent; no credentials are built for this call.
        /// </summary>
        public string AccueilGetRaisonSocialeByCodeTiersEKIP(string codeTiersEKIP)
        {
            return Execute(s => s.GetRaisonSocialeByCodeTiersEkip(codeTiersEKIP));
        }

        public string ApplicationGetEnvironnementServeur()
        {
            try
            {
                // Execute is given false as its second argument. Any exception is caught below,
                // logged as a warning, and turned into string.Empty, so callers receive an empty
                // name rather than an error.
                return Execute(s => s.GetEnvironnementServeur(), false);
            }
            catch (Exception e)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du nom de l'environnement serveur"), e);

                // Le cas ou l'appli 64-bits n'arrive toujours pas à récupérer le métier
                return string.Empty;
            }
        }

        /// <summary>
        /// Login and both passwords go to ChangePassword as plain arguments, without a credentials
        /// object.
        /// </summary>
        public Utilisateur AuthentificationChangeMotDePasse(string login, string ancienMotDePasse, string nouveauMotDePasse)
        {
            return Execute(s => s.ChangePassword(login, ancienMotDePasse, nouveauMotDePasse));
        }

        public Utilisateur AuthentificationChangeMotDePasseQuestionAndReponse(
            string login, string ancienMotDePasse, string nouveauMotDePasse, string nouvelleQuestion, string nouvelleReponse)
        {
            // Oui, il y a 2 appels à des méthodes de l'User service car il faut obliger l'utilisateur 
            // à changer son mot de passe dans tous les cas, mais comme la réinitialisation du mot de passe 
            // peut prendre 2 chemins différents (via le MDP ou via la réponse à la question), nous devons 
            // également implémenter le changement de la question/réponse de manière généralisée dans les 
            // 2 cas. D'où la méto AuthentificationChangeQuesitonAndReponse

            Utilisateur utilisateur = AuthentificationChangeMotDePasse(login, ancienMotDePasse, nouveauMotDePasse);
            // Order matters: the password changes first. A null result skips the question and
            // answer change, and the method returns null without a second remote call.
            if (utilisateur == null)
            {
                return null;
            }

            // Obligé de refaire les credentials car le mot de passe a changé donc il faut trimbaler un mot de passe hashé à jour
            UserNameCredentials credentials = CredentialsBuilder.CreateCredentialsUserName(utilisateur);

            // Credentials are rebuilt from the user returned by the password change, so they carry
            // the new password rather than the old one.
            return Execute(s => s.ChangePasswordQuestionAndAnswer(credentials, nouvelleQuestion, nouvelleReponse));
        }

        public Utilisateur AuthentificationChangeQuestionAndReponse(Utilisateur utilisateur, string nouvelleQuestion, string nouvelleReponse)
        {
            // A null user returns null at once, with no remote call.
            if (utilisateur == null)
            {
                return null;
            }

            UserNameCredentials credentials = CredentialsBuilder.CreateCredentialsUserName(utilisateur);

            return Execute(s => s.ChangePasswordQuestionAndAnswer(credentials, nouvelleQuestion, nouvelleReponse));
        }

        public Concession AuthentificationGetConcession(string concessionCode)
        {
            return Execute(s => s.GetConcession(concessionCode));
        }

        public List<MessageFront> AuthentificationGetMessagesAvantLogin()
        {
            // The key uses the "AvantLogin" tag, so it stays apart from the "Accueil" marketing
            // messages, which use the same MessageFront type.
            string storeKey = GetStoreKey<MessageFront>(null, "AvantLogin");

            try
            {
                // Any exception from the remote call or the local lookup is swallowed. The method
                // then returns a new empty list, so login screens always get a list.
                return ExecuteRemoteOrLocal(
                    storeKey,
                    serviceTelefi =>
                    {
                        return serviceTelefi.FindAllMessageAvantLogin();
                    });
            }
            catch
            {
                // Ce contenu n'est pas essentiel et ne doit donc pas bloquer l'utilisation de l'application.
            }

            // Si l'appel au service (via le cache ou non) a échoué, on fait comme si le service avait
            // retourné une liste vide.
            return new List<MessageFront>();
        }

        public string AuthentificationGetQuestion(string login)
        {
            // Only the login is sent; the question is fetched before any credentials exist.
            return Execute(s => s.GetQuestion(login));
        }

        public IEnumerable<Utilisateur> AuthentificationGetUtilisateur(string login)
        {
            // The three AuthentificationGetUtilisateur overloads differ only in the credentials
            // they build: Windows credentials for a login, Windows credentials with no argument,
            // or a user name and password. All three then go through GetUtilisateur.
            return GetUtilisateur(CredentialsBuilder.CreateCredentialsWindows(login));
        }

        public IEnumerable<Utilisateur> AuthentificationGetUtilisateur()
        {
            return GetUtilisateur(CredentialsBuilder.CreateCredentialsWindows());
        }

        public IEnumerable<Utilisateur> AuthentificationGetUtilisateur(string login, string password)
        {
            return GetUtilisateur(CredentialsBuilder.CreateCredentialsUserName(login, password));
        }

        public Utilisateur AuthentificationResetMotDePasse(string login, string reponse)
        {
            // The login and the answer are sent as plain arguments to ResetPassword.
            return Execute(s => s.ResetPassword(login, reponse));
        }

        public bool AuthentificationSetPersonnalisation(Utilisateur utilisateur, Personnalisation personnalisation)
        {
            try
            {
                // Exception : Application fonctionnant dans tous les cas
                string storeKey = GetStoreKey<Personnalisation>(null, string.Format("Login:'{0}'", utilisateur.Login));
                // The store key is built from the user's login. A null utilisateur throws inside
                // the try, is logged as a warning, and the method returns false; it never
                // rethrows.
                LocalPersister.ApplicationWise.PersistLocally(storeKey, personnalisation);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Erreur lors de la création des personnalisations de l'utilisateur"), ex);
            }

            return false;
        }

        public Personnalisation AuthentificationGetPersonnalisation(Utilisateur utilisateur)
        {
            try
            {
                Personnalisation personnalisation;
                // This uses the same key format as AuthentificationSetPersonnalisation, so a value
                // written there for a login is found here.
                string storeKey = GetStoreKey<Personnalisation>(null, string.Format("Login:'{0}'", utilisateur.Login));

                // Exception : Application fonctionnant dans tous les cas
                if (!LocalPersister.ApplicationWise.TryRetrieveLocally(storeKey, out personnalisation))
                {
                    // With no stored entry, a new Personnalisation is returned with
                    // IsImpressionRectoVerso explicitly false; nothing is written back to the
                    // store.
                    personnalisation = new Personnalisation();
                    personnalisation.IsImpressionRectoVerso = false;
                }

                return personnalisation;
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Erreur lors de la récuperation des personnalisations de l'utilisateur"), ex);
            }

            // Reached only after an exception, including one from a null utilisateur, which is
            // logged before a default Personnalisation is returned.
            return new Personnalisation();
        }

        /// <summary>
        ///     Suit la même logique que le portefeuille mais pour les tarifs les plus récemment lus
        /// </summary>
        public Dictionary<long, DateTime> PortefeuilleRecentGetTarifLastModifDateTime(List<long> tarifIdList)
        {
            // Credentials come from the context's current user. tarifIdList is forwarded as is,
            // and the service returns a date keyed by tarif id.
            Credentials credentials = CredentialsBuilder.CreateCredentials(TelefiGlobalContext.UtilisateurEnCours);

            //// Execution !
            return Execute(s => s.FindTarifDernierMouvementDateTimes(credentials, tarifIdList));
        }

        public string SignatureElectroniqueGenererAuthenticationToken(Utilisateur utilisateur)
        {
            // Credentials are built from TelefiGlobalContext.UtilisateurEnCours.
            Credentials credentials = CredentialsBuilder.CreateCredentials(TelefiGlobalContext.UtilisateurEnCours);

            return Execute(s => s.GenererAuthenticationToken(credentials));
        }

        public string SignatureElectroniqueInitialiserSe(Utilisateur utilisateur, string token, string tarifId, TypeLiasseEnum typeLiasse, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique)
        {
            // Credentials again come from the context's current user. The token, tarif id,
            // document bundle type and signature path type are forwarded unchanged to
            // InitialiserSignatureElectronique.
            Credentials credentials = CredentialsBuilder.CreateCredentials(TelefiGlobalContext.UtilisateurEnCours);

            return Execute(s => s.InitialiserSignatureElectronique(credentials, token, tarifId, typeLiasse, typeParcoursSignatureElectronique));
        }

        public ResultatControleContrat ControlerPiecesContractuelles(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Credentials from the given user accompany the whole TarifIdentifiant sent to the
            // control operation.
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.ControlerPiecesContractuelles(credentials, tarifIdentifiant));
        }

        public ReponseCotation GetCotation(Utilisateur utilisateur, int idCotation)
        {
            CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.GetCotation(idCotation));
        }

        public void DecisionAjouterDecision(Utilisateur utilisateur, BoDecision decision)
        {
            // Like the other Decision methods below, this builds credentials from the given user,
            // then passes them with the payload to a single remote operation. Void methods discard
            // whatever Execute returns.
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.AjouterDecision(credentials, decision));
        }

        public void DecisionAjouterEnquete(Utilisateur utilisateur, Enquete data)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.AjouterEnquete(credentials, data));
        }

        public List<StatutHisto> DecisionFindAllStatutHistoByIdTarif(Utilisateur utilisateur, long idTarif)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The list of status history entries is looked up by the numeric tarif id.
            return Execute(s => s.FindAllStatutHistoByIdTarif(credentials, idTarif));
        }

        public List<BoDecision> DecisionGetListDecision(Utilisateur utilisateur, string idAffaire)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // idAffaire is a string here, while the tarif-based methods take a long.
            return Execute(s => s.GetListDecision(credentials, idAffaire));
        }

        public List<Enquete> DecisionGetListEnquete(Utilisateur utilisateur, string idAffaire)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.GetListEnquete(credentials, idAffaire));
        }

        public SyntheseDecision DecisionGetSyntheseDecision(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string numeroAffaireEkipCompensee)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // tarifIdentifiant.Id is read only when Execute runs the lambda, so a null
            // tarifIdentifiant fails inside Execute, not before it. The compensated EKIP case
            // number is forwarded unchanged.
            return Execute(s => s.AfficherSyntheseAvecNumeroAffaireEkipCompensee(credentials, tarifIdentifiant.Id, numeroAffaireEkipCompensee));
        }

        public void DecisionInitFichierExcelRisque(Utilisateur utilisateur, long idTarification)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Only the tarification id identifies the risk spreadsheet to initialise.
            Execute(s => s.InitFichierExcelRisque(credentials, idTarification));
        }

        public void DecisionModifierCommentaireAgence(Utilisateur utilisateur, long idTarification, string commentaire)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The agency comment text is sent as given, for the tarification id.
            Execute(s => s.ModifierCommentaireAgence(credentials, idTarification, commentaire));
        }

        public void DecisionModifierRenouvelantPremium(Utilisateur utilisateur, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // isCoEmprunteur and isRenouvelantPremium are forwarded together, in that order, after
            // the tarification id.
            Execute(s => s.ModifierRenouvelantPremium(credentials, idTarification, isCoEmprunteur, isRenouvelantPremium));
        }

        public void DecisionTransfertToEkip(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // As with the synthesis, only the tarif id is sent, and it is read from
            // tarifIdentifiant when the lambda runs.
            Execute(s => s.TransfertToEkip(credentials, tarifIdentifiant.Id));
        }

        public void DecisionValiderBeneficiairesEffectifs(Utilisateur utilisateur, BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // This overload is chosen by an int third argument. For example, passing 42 binds here
            // and calls ValiderBeneficiaireEffectif with a company third-party code.
            Execute(s => s.ValiderBeneficiaireEffectif(credentials, beneficiaireEffectif, codeTiersEntreprise));
        }

        public void DecisionValiderBeneficiairesEffectifs(Utilisateur utilisateur, BeneficiaireEffectif beneficiaireEffectif, long idTarif)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // A long third argument, such as a variable typed long holding 42, binds to this
            // overload instead and calls ValiderBeneficiaireEffectifByTarif.
            Execute(s => s.ValiderBeneficiaireEffectifByTarif(credentials, beneficiaireEffectif, idTarif));
        }
        #endregion
    }
}
