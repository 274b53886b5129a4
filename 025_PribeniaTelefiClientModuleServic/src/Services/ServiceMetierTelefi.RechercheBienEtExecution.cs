using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
using Pribenia.Telefi.Common.Exceptions;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Habilitation.Authentification;
using Pribenia.Telefi.Bo.Localisation;
using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        #region Méthodes

        #region IServiceMetierTelefi

        [Obsolete("A débrancher a la suppression du site SE côté telefi")]
        public void SignatureElectroniqueEnvoyerMailAcces(Utilisateur utilisateur, long idTarification)
        {
            if (utilisateur == null)
            {
                throw new System.ArgumentNullException("utilisateur");
            }

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(x => x.EnvoiMailAccesSignatureElectronique(credentials, idTarification));
        }

        /// <inheritdoc />
        public void SignatureElectroniqueEnvoyerMailAcces(Utilisateur utilisateur, long idTarification, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique, List<string> mailDestinataires)
        {
            if (utilisateur == null)
            {
                throw new System.ArgumentNullException("utilisateur");
            }

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(x => x.EnvoiMailAccesSignatureElectroniqueADistance(credentials, idTarification, typeParcoursSignatureElectronique, mailDestinataires));
        }

        /// <inheritdoc />
        public void SignatureElectroniqueEnregistreSupportDurable(Utilisateur utilisateur, long idTarification, ReponsesSupportDurable reponseSupportDurable)
        {
            if (utilisateur == null)
            {
                throw new System.ArgumentNullException("utilisateur");
            }

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(x => x.EnregistreSupportDurable(credentials, idTarification, reponseSupportDurable));
        }

        /// <inheritdoc />
        public void SignatureElectroniqueDebloquerPI(Utilisateur utilisateur, long idTarification, bool debloquer)
        {
            if (utilisateur == null)
            {
                throw new System.ArgumentNullException("utilisateur");
            }

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(x => x.SEDebloquerPieceIdentite(credentials, idTarification, debloquer));
        }

        /// <inheritdoc />
        public ResultatNecessiteQuestionnaireSante MontageDossierNeccesiteQuestionnaireSante(Utilisateur utilisateur, DemandeNecessiteQuestionnaireSante demande)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.NecessiteQuestionnaireSante(credentials, demande));
        }

        /// <summary>
        /// Selects which WCF endpoint configuration the next proxy will use; proxies created
        /// earlier keep their endpoint, since the name is only read in GetNewClientProxy.
        /// </summary>
        public void UtiliseEndpointExterne()
        {
            _remoteServiceTelefiWcfEndpointConfigurationName = ParametreurLocal.RemoteServiceTelefiEndPointExterneNormal.Value;
        }

        public void UtiliseEndpointInterne()
        {
            _remoteServiceTelefiWcfEndpointConfigurationName = ParametreurLocal.RemoteServiceTelefiEndPointInterne.Value;
        }

        /// <inheritdoc />
        public BienRechercheResultat RechercherBien(Utilisateur utilisateur, BienRechercheCritere critere)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.RechercherBien(credentials, critere));
        }

        /// <inheritdoc />
        public InformationModeleBienResultat GetInformationModele(Utilisateur utilisateur, InformationModeleBienCritere critereRecherche)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // on force le mode déconnecté à frue sauf si la classification demandée est vers le SIV
            bool doitPasserEnModeDeconnecteSiCommunicationException = true;
            if (critereRecherche.Classification == EFiltreClassificationModele.Siv)
            {
                doitPasserEnModeDeconnecteSiCommunicationException = false;
            }

            return Execute(x => x.GetInformationModele(credentials, critereRecherche), doitPasserEnModeDeconnecteSiCommunicationException);
        }

        public string ObtenirUrlVivaContact(Utilisateur utilisateur, string returnUrl)
        {
            // This call builds its credentials with CreateCredentialsDau, unlike the other calls
            // in this class.
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentialsDau(utilisateur);

            return Execute(x => x.ObtenirUrlVivaContact(credentials, returnUrl));
        }

        /// <inheritdoc />
        public Modele FindModeleByCritereRecherche(InformationModeleBienCritere critereRecherche)
        {
            // on force le mode déconnecté à frue sauf si la classification demandée est vers le SIV
            bool doitPasserEnModeDeconnecteSiCommunicationException = true;
            if (critereRecherche.Classification == EFiltreClassificationModele.Siv)
            {
                doitPasserEnModeDeconnecteSiCommunicationException = false;
            }

            return Execute(x => x.FindModeleByCritereRecherche(critereRecherche), doitPasserEnModeDeconnecteSiCommunicationException);
        }

        /// <inheritdoc />
        public ModelesSIV FindModelesByImmatriculation(BienRechercheCritere critere)
        {
            // Registration lookups never change the connection mode, whatever the outcome.
            bool doitPasserEnModeDeconnecteSiCommunicationException = false;

            return Execute(x => x.FindModelesByImmatriculation(critere), doitPasserEnModeDeconnecteSiCommunicationException);
        }

        /// <inheritdoc />
        public List<EcoTaxe> FindEcoTaxeByCritereRecherche(Utilisateur utilisateur, EcotaxeRechercheCritere critere)
        {
            // Eco-tax lookups never change the connection mode, and only the login is sent, not
            // the full credentials.
            bool doitPasserEnModeDeconnecteSiCommunicationException = false;

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.FindEcotaxeByCritereRecherche(credentials.Login, critere), doitPasserEnModeDeconnecteSiCommunicationException);
        }

        /// <inheritdoc />
        public Departement FindDepartement(Pribenia.Telefi.Bo.Habilitation.Utilisateur utilisateur, string codeDepartement)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.FindDepartement(credentials, codeDepartement));
        }

        /// <inheritdoc />
        public AffectationApi DeterminerAffectationProductionApi(Utilisateur utilisateur, string codeApporteur, bool estVehiculeNeuf, string codeMarque)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.DeterminerAffectationProduction(credentials, codeApporteur, estVehiculeNeuf, codeMarque));
        }

        /// <inheritdoc />
        public CalculerAffectationProductionResponse CalculerAffectationProduction(Utilisateur utilisateur, string codeApporteur, string codeMarque, string qualiteBien)
        {
            var request = new CalculerAffectationProductionRequest
            {
                CodeApporteur = codeApporteur,
                CodeMarque = codeMarque,
                QualiteBien = qualiteBien
            };

            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(x => x.CalculerAffectationProduction(credentials, request));
        }

        /// <inheritdoc />
        public void SauvegarderLogsCalculAffectationProduction(Utilisateur utilisateur, AffectationApiLog affectationApiLog)
        {
            Pribenia.Telefi.Bo.Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(x => x.SauvegarderLogsCalculAffectationProduction(credentials, affectationApiLog));
        }

        #endregion

        #region Autres

        /// <inheritdoc />
        protected string ComputeUniqueId(ComputerInformations computerInformations, params string[] args)
        {
            try
            {
                // récupération préalable du sel
                Guid salt;
                Guid machineSalt;
                // The salt is read from application-wide storage first so the generated identifier
                // stays stable between runs even when the machine GUID cannot be read.
                if (!LocalPersister.ApplicationWise.TryRetrieveLocally("UNIQUE-ID-SALT", out salt))
                {
                    // With no stored salt, the machine GUID is used when it parses; otherwise a
                    // random GUID is taken, which makes the identifier depend only on this stored
                    // value from then on.
                    if (!new ConverterServices().TryParse(computerInformations.MachineGuid, out salt))
                    {
                        salt = Guid.NewGuid();
                    }
                    // On en profite pour stocker le sel nouvellement calculé pour éviter de devoir le recalculer trop souvent
                    LocalPersister.ApplicationWise.PersistLocally("UNIQUE-ID-SALT", salt);
                }
                // Sel : On le recalcul et le stocke s'il a changé (par ex. changement de MachineGuid)
                else if (!string.Equals(salt.ToString("D"), computerInformations.MachineGuid, StringComparison.Ordinal) && new ConverterServices().TryParse(computerInformations.MachineGuid, out machineSalt))
                {
                    salt = machineSalt;
                    LocalPersister.ApplicationWise.PersistLocally("UNIQUE-ID-SALT", salt);
                }

                // CALCUL du résultat
                return UniqueIdGenerator.Generate(salt, args);
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Erreur lors du calcul de l'identifiant unique"), ex);
                // Any failure, including storage errors, yields an empty identifier instead of an
                // exception, so callers must handle the empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Exécute une méthode distante et passe en mode déconnecté si une exception de communication se produit.
        /// </summary>
        /// <param name="action">Méthode distante à exécuter.</param>
        private void Execute(Action<ServiceTelefiClient> action)
        {
            this.Execute(action, true);
        }

        /// <summary>
        /// Exécute une méthode distante et passe en mode déconnecté si une exception de communication se produit.
        /// </summary>
        /// <param name="action">Méthode distante à exécuter.</param>
        /// <param name="doitPasserEnModeDeconnecteSiCommunicationException">Passer en mode déconnecté si une exception de communication se produit.</param>
        private void Execute(Action<ServiceTelefiClient> action, bool doitPasserEnModeDeconnecteSiCommunicationException)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // Once offline, no remote call is attempted at all; callers get a BusinessException
            // and must rely on another path, such as the cached variant, to work offline.
            if (this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                throw new BusinessException(ClassName, "Execute", SERVICE_CALL_FORBIDDEN_CODE, SERVICE_CALL_FORBIDDEN_MSG);
            }

            System.Boolean communicationExceptionOccured;
            System.Action actionDoitPasserEnModeDeconnecteSiCommunicationException = () =>
            {
                // on ne fait rien
            };
            if (doitPasserEnModeDeconnecteSiCommunicationException)
            {
                actionDoitPasserEnModeDeconnecteSiCommunicationException = () =>
                {
                    this.TelefiGlobalContext.PasseEnModeDeconnecte();
                };
            }
            // throwOnCommunicationException is true, so a communication failure surfaces as a
            // TechnicalException after the optional switch to offline mode has run.
            this.ExecuteWrapper(() => this.DoAction(action), true, actionDoitPasserEnModeDeconnecteSiCommunicationException, out communicationExceptionOccured);

            // A successful call brings the context back to connected mode, but only for calls
            // allowed to change mode; calls passing false never toggle the mode in either
            // direction.
            if (doitPasserEnModeDeconnecteSiCommunicationException && !communicationExceptionOccured)
            {
                this.TelefiGlobalContext.PasseEnModeConnecte();
            }
        }

        /// <summary>
        /// Exécute une méthode distante et passe en mode déconnecté si une exception de communication se produit.
        /// Le certificat est celui de l'endpoint configuré : seul l'appel sans certificat historique
        /// (isLegacyCertificat = false) est demandé.
        /// </summary>
        /// <param name="action">Méthode distante à exécuter.</param>
        /// <param name="isLegacyCertificat">Appel avec le certificat historique.</param>
        private void Execute(Action<ServiceTelefiClient> action, bool? isLegacyCertificat)
        {
            this.Execute(action, true);
        }

        /// <summary>
        /// Exécute une méthode distante et passe en mode déconnecté si une exception de communication se produit.
        /// </summary>
        /// <param name="func">Méthode distante à exécuter.</param>
        /// <returns>Résultat de la méthode distante.</returns>
        private T Execute<T>(Func<ServiceTelefiClient, T> func)
        {
            return this.Execute(func, true);
        }

        /// <summary>
        /// Exécute une méthode distante et passe en mode déconnecté si une exception de communication se produit.
        /// </summary>
        /// <param name="func">Méthode distante à exécuter.</param>
        /// <param name="doitPasserEnModeDeconnecteSiCommunicationException">Passer en mode déconnecté si une exception de communication se produit.</param>
        /// <returns>Résultat de la méthode distante.</returns>
        private T Execute<T>(Func<ServiceTelefiClient, T> func, bool doitPasserEnModeDeconnecteSiCommunicationException)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            if (this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                throw new BusinessException(ClassName, "Execute", SERVICE_CALL_FORBIDDEN_CODE, SERVICE_CALL_FORBIDDEN_MSG);
            }

            T result = default(T);

            System.Boolean communicationExceptionOccured;
            System.Action actionDoitPasserEnModeDeconnecteSiCommunicationException = () =>
            {
                // on ne fait rien
            };
            if (doitPasserEnModeDeconnecteSiCommunicationException)
            {
                actionDoitPasserEnModeDeconnecteSiCommunicationException = () =>
                {
                    this.TelefiGlobalContext.PasseEnModeDeconnecte();
                };
            }
            // The result is assigned inside the lambda; if the wrapper throws, the default value
            // is never returned because the exception escapes first.
            this.ExecuteWrapper(() => result = this.DoFunc(func), true, actionDoitPasserEnModeDeconnecteSiCommunicationException, out communicationExceptionOccured);

            if (doitPasserEnModeDeconnecteSiCommunicationException && !communicationExceptionOccured)
            {
                this.TelefiGlobalContext.PasseEnModeConnecte();
            }

            return result;
        }

        /// <summary>
        /// Exécute une méthode distante ou récupère son résultat depuis le cache local si aucun accès distant n'est possible.
        /// </summary>
        /// <param name="func">Fonction à exécuter.</param>
        /// <returns>Résultat de la méthode distante ou sa version stockée localement si cela n'est pas possible.</returns>
        /// <typeparam name="T">Type du résultat de la méthode distante.</typeparam>
        private T ExecuteRemoteOrLocal<T>(string storeKey, DateTime lastUpdate, Func<ServiceTelefiClient, T> func)
        {
            if (String.IsNullOrEmpty(storeKey))
            {
                throw new ArgumentNullException("storeKey");
            }

            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            // recherche du résultat au sein du cache
            T cachedresult;
            // The cache is consulted first with the update date, so a hit short-circuits the
            // remote call entirely, even while connected; only a miss reaches the service.
            if (this.LocalPersister.TryRetrieveLocally(storeKey, lastUpdate, out cachedresult))
            {
                return cachedresult;
            }

            // echec de la recherche au sein du cache
            // la recherche doit échouer en cas d'échec du cache soit parce qu'il n'y a rien au sein du cache,
            // soit parce qu'on est en mode déconnecté au service métier Téléfi.

            // vérification que nous ne sommes pas en mode déconnecté
            if (this.TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                // When already offline and the dated lookup missed, the remote call is never
                // attempted and the undated fallback is not consulted either.
                throw new BusinessException(ClassName, "ExecuteRemoteOrLocal", SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_CODE, SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_MSG);
            }

            // tentative d'exécution de la méthode distante
            bool communicationExceptionOccured;
            // Connectivity is probed without throwing: a communication failure or timeout switches
            // to offline mode and execution falls through to the local cache fallback below,
            // whereas business, technical and unexpected faults still propagate.
            this.ExecuteWrapper(() => cachedresult = this.DoFunc(func), false, () => this.TelefiGlobalContext.PasseEnModeDeconnecte(), out communicationExceptionOccured);

            // arrivé là, la méthode distante n'est pas en erreur
            if (!communicationExceptionOccured)
            {
                // mise en cache du résultat
                this.LocalPersister.PersistLocally(storeKey, lastUpdate, cachedresult);

                // on retourne le résultat de la méthode distante
                return cachedresult;
            }

            // This lookup ignores the update date, so after a communication failure any previously
            // stored value for the key is served, however old, rather than failing.
            if (this.LocalPersister.TryRetrieveLocally(storeKey, out cachedresult))
            {
                return cachedresult;
            }

            // impossible de récupérer le résultat depuis le cache (car il est probablement vide) et impossible de récupérer
            // la version distante puisque l'exécution de la méthode distante a échouée.
            throw new BusinessException(ClassName, "ExecuteRemoteOrLocal", SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_CODE, SERVICE_CALL_IMPOSSIBLE_NO_DATA_LOCALLY_MSG);
        }

        /// <summary>
        /// Exécute une méthode distante ou récupère son résultat depuis le cache local si aucun accès distant n'est possible (circuit spécial pour les objets <see cref="IObjectWithLastUpdateDate"/>).
        /// </summary>
        /// <param name="func">Fonction à exécuter.</param>
        /// <returns>Résultat de la méthode distante ou sa version stockée localement si cela n'est pas possible.</returns>
        /// <typeparam name="T">Type du résultat de la méthode distante.</typeparam>
        private T ExecuteRemoteOrLocal<T>(string storeKey, Func<ServiceTelefiClient, T> func)
        {
            // Lors de l'appel distant, on transmet une date de mise à jour.
            DateTime dateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel = this.GetDateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel();

            return this.ExecuteRemoteOrLocal(storeKey, dateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel, func);
        }

        /// <summary>
        /// Exécute une action dans le cadre d'un appel à une méthode de service distant en capturant les erreurs de communication.
        /// </summary>
        /// <param name="action">Action à exécuter.</param>
        /// <param name="throwOnCommunicationException">Lever l'exception en cas de problème de communication avec le service distant.</param>
        /// <param name="actionOnCommunicationException">Action a exécuter si une erreur de communication se produit.</param>
        /// <param name="communicationExceptionOccured">Indique si une exception de communication s'est produite.</param>
        private void ExecuteWrapper(Action action, bool throwOnCommunicationException, Action actionOnCommunicationException, out bool communicationExceptionOccured)
        {
            if (action == null)
            {
                // The action is required; a null action is reported as an invalid operation rather
                // than an argument error.
                throw new InvalidOperationException();
            }

            // Reset before the call so the flag is false for every path that does not explicitly
            // detect a connectivity failure.
            communicationExceptionOccured = false;

            try
            {
                // exécution d'algo métier l'appel à la méthode distante
                using (this.ServiceMetierTelefiStatsCollector.ProfileCall())
                {
                    action();
                }
            }
            catch (FaultException<FaultMetier> ex)
            {
                // Warning faults become a BusinessException flagged with true so callers can tell
                // them from blocking business errors; both paths keep the server code and message.
                if (ex.Detail.EstWarning)
                {
                    Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "métier"), ex);
                    throw new BusinessException(ClassName, "ExecuteWrapper", ex.Detail.code, ex.Detail.msg, true, ex);
                }

                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "métier"), ex);
                throw new BusinessException(ClassName, "ExecuteWrapper", ex.Detail.code, ex.Detail.msg, ex);
            }
            catch (FaultException<FaultTechnique> ex)
            {
                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "technique"), ex);

                // Normalement l'exception qui se produit en cas de base en HD est une CommunicationException
                // sauf que cela peut aussi se produire en FaultTechnique.
                if (ex.Message.Contains("La base de données est en mode HD"))
                {
                    // certains type d'exception doivent nous faire passer en mode deconnecté
                    communicationExceptionOccured = true;
                    if (actionOnCommunicationException != null)
                    {
                        actionOnCommunicationException();
                    }
                    if (throwOnCommunicationException)
                    {
                        // This forces offline mode even when the caller asked not to switch,
                        // unlike the CommunicationException and TimeoutException branches, which
                        // rely only on the supplied action.
                        this.TelefiGlobalContext.PasseEnModeDeconnecte();
                        throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Message, ex);
                    }
                }
                else
                {
                    throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Detail.msg, ex);
                }
            }
            catch (FaultException ex)
            {
                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "technique"), ex);
                throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Message, ex);
            }
            catch (CommunicationException ex)
            {
                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "de communication"), ex);

                // certains type d'exception doivent nous faire passer en mode deconnecté
                communicationExceptionOccured = true;
                if (actionOnCommunicationException != null)
                {
                    actionOnCommunicationException();
                }
                if (throwOnCommunicationException)
                {
                    throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Message, ex);
                }
            }
            catch (TimeoutException ex)
            {
                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", " de délai dépassé"), ex);

                // certains type d'exception doivent nous faire passer en mode deconnecté
                communicationExceptionOccured = true;
                if (actionOnCommunicationException != null)
                {
                    actionOnCommunicationException();
                }
                if (throwOnCommunicationException)
                {
                    throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Message, ex);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(m => m("[] Une erreur {0} s'est produite lors de l'appel au service métier distant Téléfi", "inattendue"), ex);

                throw new TechnicalException(ClassName, "ExecuteWrapper", ex.Message, ex);
            }
        }

        /// <summary>
        /// Récupère la date de mise à jour pour des objets sans date de mise à jour fournit par MAJ Referentiel.
        /// </summary>
        /// <returns>Date de mise à jour pour des objets sans date de mise à jour fournit par MAJ Referentiel.</returns>
        private DateTime GetDateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel()
        {
            // par defaut on renvoie la date minimale.
            DateTime dateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel = new DateTime();
            // The default stays the minimum DateTime whenever the context does not report
            // connected mode.
            if (this.TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
            {
                // en mode connecté, on utilise la date applicative courante.
                dateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel = this.ApplicationDateTime.Now;
            }

            return dateMiseAJourPourObjetSansDateDeMiseAJourFournitParMajReferentiel;
        }

        /// <summary>
        /// Renvoi un nouveau client de proxy de service.
        /// </summary>
        /// <returns>Nouveau client de proxy de service.</returns>
        protected override ServiceTelefiClient GetNewClientProxy()
        {
            var client = new ServiceTelefiClient(this._remoteServiceTelefiWcfEndpointConfigurationName);
            // Proxy settings are applied after construction so each new client picks up the
            // current endpoint name and any forced proxy configuration.
            base.ForceProxyConfigurationIfNecessary(client);
            return client;
        }

        /// <inheritdoc />
        public string GetStoreKey<T>(CultureInfo cultureInfo, string suffix = null)
        {
            // The key combines the full type name, the lowercase culture name and the suffix, with
            // "<null>" for a missing culture or suffix; for example a string result for culture
            // fr-FR with suffix "x" gives ['System.String' / 'fr-fr' / 'x']. ToLower uses the
            // current culture.
            return "['" + typeof(T).FullName + "' / '" + (cultureInfo != null ? cultureInfo.Name.ToLower() : "<null>") + "' / '" + (suffix ?? "<null>") + "']";
        }

        #endregion

        #endregion
    }
}
