/*
 * Handles user authentication and the saving of quotes (tarifications) to the Téléfi server, with
 * a per-user local store that holds quotes waiting to reach the server. A quote is sent through
 * MontageDossierSauvegardeTarificationSurServeur; on a timeout it can be appended to the local
 * store. When the current user changes, a background task replays that store: each quote is
 * retried, kept for later, or abandoned according to its recorded attempts. All store reads and
 * writes go through TarificationRepositoryLocalGet and TarificationRepositoryLocalSet. The local
 * append and the replay's final merge share LockObject so that neither loses the other's quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Pribenia.Tortetec.Technique.PersistanceLocale;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    public partial class ServiceMetierTelefi
    {
        private static readonly string ClassName = typeof(ServiceMetierTelefi).FullName;

        #region Methods

        /// <summary>
        /// Authenticates the login held in credentials and sends a description of the client
        /// machine along with it. The call goes through ExecuteRemoteOrLocal under a cache key
        /// built from the login.
        /// </summary>
        protected IEnumerable<Utilisateur> GetUtilisateur(Credentials credentials)
        {
            // Clé de mise en cache
            string cacheKey = GetStoreKey<Utilisateur>(null, credentials.Login);

            // Récupération du système
            System.Version applicationVersion = AppDomain.CurrentDomain.GetApplicationVersion();
            // Machine facts are read once here and feed both the identifiers below and the machine
            // description. In that description, a missing browser reports version "-", a browser
            // present with no version reports "x", and a missing primary or secondary screen
            // reports an empty resolution.
            var computerInformations = new ComputerInformations();
            // Two identifiers are derived here. One comes from the login, machine, domain and
            // Windows user, and names this user on this machine. The other comes from the machine
            // and domain only, and names the computer whatever the login.
            string uniqueId = ComputeUniqueId(computerInformations, credentials.Login, computerInformations.MachineName, computerInformations.UserDomainName, computerInformations.UserName);
            string uniqueIdOrdinateur = ComputeUniqueId(computerInformations, computerInformations.MachineName, computerInformations.UserDomainName);

            // True only when the current endpoint configuration name is the external test one, as
            // decided by ModeTestEstActive.
            bool modeTestActive = ModeTestEstActive();

            // Exécution du service
            var clientApplicationInformations = new ClientApplicationInformations
                                                    {
                                                        Version = applicationVersion,
                                                        ModeTestActive = modeTestActive,
                                                        UniqueId = uniqueId,
                                                        OrdinateurInformations = new ClientOrdinateurInformations
                                                                                     {
                                                                                         UniqueId = uniqueIdOrdinateur,
                                                                                         MachineGuid = computerInformations.MachineGuid,
                                                                                         WindowsVersion = computerInformations.WindowsOSVersionHumandReadable,
                                                                                         EcranPrincipalResolution = Displays.PrimaryFound ? Displays.Primary.Resolution : string.Empty,
                                                                                         EcranNombre = Displays.Count,
                                                                                         EcranSecondaireResolution = Displays.HaveSecondary ? Displays.Secondary.Resolution : string.Empty,
                                                                                         DotNetFramework40ClientPresent = DotNetFrameworks.DotNetFramework40ClientInstalled,
                                                                                         DotNetFramework40FullPresent = DotNetFrameworks.DotNetFramework40FullInstalled,
                                                                                         DotNetFramework45Present = DotNetFrameworks.DotNetFramework45Installed,
                                                                                         DotNetFramework451Present = DotNetFrameworks.DotNetFramework451Installed,
                                                                                         DotNetFramework452Present = DotNetFrameworks.DotNetFramework452Installed,
                                                                                         DotNetFramework46Present = DotNetFrameworks.DotNetFramework46Installed,
                                                                                         DotNetFramework461Present = DotNetFrameworks.DotNetFramework461Installed,
                                                                                         DotNetFramework462Present = DotNetFrameworks.DotNetFramework462Installed,
                                                                                         MemoryTotalPhysical = computerInformations.MemoryTotalPhysic?.HumanReadableValue,
                                                                                         NavigateurNombre = Browsers.All.Count,
                                                                                         NavigateurInternetExplorerPresent = Browsers.InternetExplorer != null,
                                                                                         NavigateurInternetExplorerVersion = Browsers.InternetExplorer == null ? "-" : Browsers.InternetExplorer.Version ?? "x",
                                                                                         NavigateurChromePresent = Browsers.Chrome != null,
                                                                                         NavigateurChromeVersion = Browsers.Chrome == null ? "-" : Browsers.Chrome.Version ?? "x",
                                                                                         NavigateurFirefoxPresent = Browsers.Firefox != null,
                                                                                         NavigateurFirefoxVersion = Browsers.Firefox == null ? "-" : Browsers.Firefox.Version ?? "x",
                                                                                         NavigateurOperaPresent = Browsers.Opera != null,
                                                                                         NavigateurOperaVersion = Browsers.Opera == null ? "-" : Browsers.Opera.Version ?? "x"
                                                                                     }
                                                    };

            return ExecuteRemoteOrLocal(cacheKey, s => s.AuthenticateUserWithClientApplicationInformations(credentials, clientApplicationInformations));
        }
        
        /// <summary>
        /// Adds the quote to the user's local store with the current time as creation date, then
        /// writes the whole store back; the read-modify-write is locked against the end of a
        /// concurrent replay of the same store.
        /// </summary>
        private void MontageDossierSauvegardeTarificationEnLocal(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            if (tarifBOWrapper == null)
            {
                throw new ArgumentNullException("tarifBOWrapper");
            }
            
            // Récupération de l'heure système
            DateTime dateCreation = ApplicationDateTime.Now;

            // The creation date is taken before the lock, so a quote that waits on a running
            // replay keeps the time it was requested, not the time it was stored.
            lock (LockObject)
            {
                // Récupération de la version locale
                TarificationRepositoryLocalNew tarificationRepositoryLocal = TarificationRepositoryLocalGet(utilisateur);

                // Ajout d'un tarif dans le dépot local
                tarificationRepositoryLocal.AjouteTarif(tarifBOWrapper, dateCreation);

                // Sauvegarde
                TarificationRepositoryLocalSet(utilisateur, tarificationRepositoryLocal);
            }
        }
        
        /// <summary>
        /// Sends the user's locally stored quotes to the server and writes back only those still
        /// pending. It runs on a background task from UtilisateurEnCoursChanged, so a local save
        /// can happen while it works.
        /// </summary>
        private void MontageDossierSauvegardeTarificationLocalSurServeur(Utilisateur utilisateur)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            Logger.Debug(m => m("Démarrage de la récupération des tarifications sauvegardées en local"));
            TarificationRepositoryLocalNew tarificationRepositoryLocal = TarificationRepositoryLocalGet(utilisateur);
            // With nothing stored, the store is still written back, which saves a store read in
            // the older format in the new format.
            if (!tarificationRepositoryLocal.ATarif)
            {
                Logger.Debug(m => m("La récupération des tarifications sauvegardées en local est terminée car il n'y a aucune tarification sauvegardée en local."));
                TarificationRepositoryLocalSet(utilisateur, tarificationRepositoryLocal);
                return;
            }

            Logger.Debug(m => m("Il y a {0} tarification(s) sauvegardée(s) en local.", tarificationRepositoryLocal.Count));
            // While disconnected, no attempt is made and the store is written back unchanged,
            // again in the new format.
            if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                Logger.Debug(m => m("La récupération des tarifications sauvegardées en local est terminée car l'application est actuellement en mode déconnecté et ne peut sauvegarder les tarifications locales sur le serveur."));
                TarificationRepositoryLocalSet(utilisateur, tarificationRepositoryLocal);
                return;
            }

            // Resolved once for the whole loop and released at the end of the method, after the
            // merge.
            var exceptionFormatter = ServiceLocator.Current.GetInstance<ExceptionFormatter>();
            var tarificationsNonSauvegardees = new List<TarificationRepositoryLocalNew.TarificationRepositoryLocalItem>();
            // Each item ends in one of three ways: saved on the server and dropped, kept for a
            // later replay, or abandoned once DoitEtreConserve refuses it.
            foreach (TarificationRepositoryLocalNew.TarificationRepositoryLocalItem tarificationRepositoryLocalItem in tarificationRepositoryLocal.GetTarifs())
            {
                if (tarificationRepositoryLocalItem != null)
                {
                    // This is checked for each item because a failed call switches the application
                    // to disconnected mode. After the first timeout, the remaining items are kept
                    // without being sent.
                    if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
                    {
                        tarificationsNonSauvegardees.Add(tarificationRepositoryLocalItem);
                    }
                    else
                    {
                        // The save is called with false so that a timed-out quote is not appended
                        // to the store again. The item is already kept through
                        // tarificationsNonSauvegardees, and a second copy written to the store
                        // would be picked up by the final merge as a new quote.
                        try
                        {
                            // Tenter une sauvegarde sur le serveur
                            TarifBOWrapper tarifBOWrapperResultat = MontageDossierSauvegardeTarificationSurServeur(utilisateur, tarificationRepositoryLocalItem.TarifBOWrapper, false);
                            // The input wrapper comes back unchanged when the server could not be
                            // reached: the item is kept for a later retry.
                            if (ReferenceEquals(tarifBOWrapperResultat, tarificationRepositoryLocalItem.TarifBOWrapper))
                            {
                                tarificationsNonSauvegardees.Add(tarificationRepositoryLocalItem);
                            }
                            else if (tarifBOWrapperResultat.ATarifBO && tarifBOWrapperResultat.TarifIdentifiant.AId)
                            {
                                Logger.Debug(m => m("La tarification locale vient d'être sauvegardée sur le serveur avec pour identifiant {0}", tarifBOWrapperResultat.TarifIdentifiant));
                            }
                        }
                        catch (Exception e)
                        {
                            // An exception that escapes the save lands here. The attempt and the
                            // formatted exception are recorded on the item, so the next replay
                            // sees its attempt count and last attempt date.
                            Logger.Warn(m => m("Un erreur s'est produite lors de la sauvegarde d'une tarification locale sur le serveur."), e);
                            var exceptionMessage = exceptionFormatter.ExceptionDetailsString(e);

                            var dateDeTentativeDeSauvegardeSurServeur = ApplicationDateTime.Now;
                            tarificationRepositoryLocalItem.AjouteTentativeDeSauvegardeSurServeur(exceptionMessage, dateDeTentativeDeSauvegardeSurServeur);

                            // Whether the item survives depends on its recorded attempts and this
                            // attempt date. A refused item is dropped for good, with a warning
                            // that gives its creation date, attempt count and last attempt date.
                            if (tarificationRepositoryLocalItem.DoitEtreConserve(dateDeTentativeDeSauvegardeSurServeur))
                            {
                                tarificationsNonSauvegardees.Add(tarificationRepositoryLocalItem);
                            }
                            else
                            {
                                TarificationRepositoryLocalNew.TarificationRepositoryLocalItem tarificationAbandonnee = tarificationRepositoryLocalItem;
                                Logger.Warn(m => m("Une tarification local doit être abandonnée (DateCreation={0} / NombreDeTentativeDeSauvegardeSurServeur={1} / DateDerniereTentativeDeSauvegardeSurServeur={2}).", tarificationAbandonnee.DateCreationItem, tarificationAbandonnee.NombreDeTentativeDeSauvegardeSurServeur, tarificationAbandonnee.DateDerniereTentativeDeSauvegardeSurServeur), e);
                            }
                        }
                    }
                }
            }

            // The count must be read before Clear empties the store. It marks how many items this
            // replay read, so the merge below can tell newer items apart.
            int nombreDeTarificationsLues = tarificationRepositoryLocal.Count;
            // The in-memory store is rebuilt from the pending items only, so saved and abandoned
            // items disappear with it.
            tarificationRepositoryLocal.Clear();
            if (tarificationsNonSauvegardees.Count > 0)
            {
                Logger.Debug(m => m("La récupération des tarifications sauvegardées en local est terminée mais il reste {0} tarifications qui n'ont pu être sauvegardées sur le serveur.", tarificationsNonSauvegardees.Count));
                tarificationRepositoryLocal.AjouteItems(tarificationsNonSauvegardees);
            }
            else
            {
                Logger.Debug(m => m("La récupération des tarifications sauvegardées en local est terminée et il ne reste plus aucune tarification locale"));
            }

            // Quotes saved locally while the replay ran were appended after those it read: the store
            // is read again and they are kept, under the lock the local save takes.
            lock (LockObject)
            {
                // Example: the replay read 3 items and kept 1, while a local save appended a
                // fourth to the persisted store. Skip(3) yields only that fourth item, so 2 items
                // are written back. The re-read and the write sit in one lock so that no save can
                // land between them.
                tarificationRepositoryLocal.AjouteItems(TarificationRepositoryLocalGet(utilisateur).GetTarifs().Skip(nombreDeTarificationsLues));
                TarificationRepositoryLocalSet(utilisateur, tarificationRepositoryLocal);
            }
            ServiceLocator.Current.Release(exceptionFormatter);
        }
        
        /// <summary>
        /// Sends a quote to the server and returns a new wrapper around the saved quote, or, on
        /// timeout, the very same wrapper instance it was given; the replay tells the two cases
        /// apart by reference. The flag decides whether a timed-out quote is appended to the local
        /// store.
        /// </summary>
        private TarifBOWrapper MontageDossierSauvegardeTarificationSurServeur(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper, bool doitSauvegarderTarificationEnLocalLorsCommunicationException)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            if (tarifBOWrapper == null)
            {
                throw new ArgumentNullException("tarifBOWrapper");
            }

            // A wrapper with no quote inside is rejected, since there is nothing to send.
            if (tarifBOWrapper.TarifBO == null)
            {
                throw new ArgumentException("tarifBOWrapper");
            }

            // Récupération du credentials
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Appel du service métier
            Tarif tarifBO = null;
            bool timeoutException;
            // Passed to ExecuteWrapper as the exception action; it switches the whole application
            // to disconnected mode.
            Action onException = () => TelefiGlobalContext.PasseEnModeDeconnecte();
            ExecuteWrapper(() => tarifBO = base.DoFunc(s => s.SaveTarification(credentials, tarifBOWrapper.TarifBO)), false, onException, out timeoutException);
            
            // Si il n'y a pas eu de timeout
            if (!timeoutException)
            {
                // Passage en mode connecté au service métier Téléfi.
                TelefiGlobalContext.PasseEnModeConnecte();
                // Only on the success path is the reporting XML generated, from the identifier of
                // the saved quote. The original ReponseCotation is carried over into the new
                // wrapper.
                var retour = new TarifBOWrapper(tarifBO, utilisateur, tarifBOWrapper.ReponseCotation);
                TarifIdentifiant tarifIdentifiant = retour.TarifIdentifiant;
                MontageDossierReportingFMGenereFluxXml(utilisateur, tarifIdentifiant); 
                return retour;
            }

            if (doitSauvegarderTarificationEnLocalLorsCommunicationException)
            {
                // Sauvegarde de la tarification en local si le service métier distant n'est pas joignable.
                MontageDossierSauvegardeTarificationEnLocal(utilisateur, tarifBOWrapper);
            }

            // Returning the input instance, not a copy, is what tells
            // MontageDossierSauvegardeTarificationLocalSurServeur that the quote did not reach the
            // server.
            return tarifBOWrapper;
        }

        /// <summary>
        /// Mise à jour  du flag VAD & date d'expedition dans la Tarification spécifié
        /// </summary>
        /// <param name="utilisateur">Utilisateur ayant réalisé l'action</param>
        /// <param name="idTarif">Identifiant de la tarification</param>
        /// <param name="VAD">Flag VAD</param>
        /// <returns>Date de mise de l'expedition (Valeur NULL à traiter)</returns>
        public DateTime? MettreAJourFlagVADEtDateLivraison(Utilisateur utilisateur, long idTarif, bool VAD)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }
            // Credentials are rebuilt from the user for each call, as in the other server calls
            // here.
            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.Execute(x => x.MettreAJourFlagVADEtDateLivraison(credentials, idTarif, VAD));
        }

        /// <summary>
        /// Effectue au niveau de la base de données une consolidation des données associées à la saisie d'un bénéficiaire effectif
        /// </summary>
        /// <param name="utilisateur">Utilisateur ayant réalisé l'action</param>
        /// <param name="idTarif">Identifiant du tarif</param>
        /// <returns>Structure contenant les données principales du bénéficiaire effectif qui vient d'être consolidé</returns>
        public BeneficiaireEffectifRetourConsolidation ConsoliderBeneficiaireEffectifDecision(Utilisateur utilisateur, long idTarif)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }
            Credentials credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            return this.Execute(x => x.ConsoliderBeneficiaireEffectifDecision(credentials, idTarif));
        }

        /// <summary>
        /// Any failure, remote or local, yields a default MajReferentiel after a warning instead of
        /// an exception. The cache key carries no login, so one entry is shared by all users.
        /// </summary>
        private MajReferentiel ReferentielGetDatesMiseAJourReferentiels()
        {
            try
            {
                // Clé de mise en cache
                string cacheKey = GetStoreKey<MajReferentiel>(null, string.Empty);
                return ExecuteRemoteOrLocal(cacheKey, s => s.GetDatesMajReferentiels());
            }
            catch (Exception e)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération des dates de mise à jour des référentiels: utilisation d'un instance par défaut"), e);
                return new MajReferentiel();
            }
        }

        /// <summary>
        /// Looks for the user's store in the new format first, then in the older format, which it
        /// converts using the current time. If neither exists, an empty store is returned. Nothing
        /// is written here; a converted store is saved only by a later
        /// TarificationRepositoryLocalSet.
        /// </summary>
        private TarificationRepositoryLocalNew TarificationRepositoryLocalGet(Utilisateur utilisateur)
        {
            string storeKey = TarificationRepositoryLocalGetStoreKey(utilisateur);

            // Récupération de l'heure système
            DateTime dateLocale = ApplicationDateTime.Now;

            // Tenter une récupération d'un dépot local de type nouveau
            if (LocalPersister.TryRetrieveLocally(storeKey, DateTime.MinValue, out TarificationRepositoryLocalNew tarificationRepositoryLocal))
            {
                return tarificationRepositoryLocal;
            }
            
            // Tenter la récupération d'un dépot local de type ancien
            if (LocalPersister.TryRetrieveLocally(storeKey, DateTime.MinValue, out TarificationRepositoryLocal tarificationRepositoryLocalAncien))
            {
                // Si il y a une données on arrive ici on converti le depot en nouveau
                return new TarificationRepositoryLocalNew(tarificationRepositoryLocalAncien, dateLocale);
            }

            // Sinon on créer un dépot de type nouveau
            return new TarificationRepositoryLocalNew();
        }

        /// <summary>
        /// Both formats live under one key, built with the older type TarificationRepositoryLocal.
        /// That is why TarificationRepositoryLocalGet can look for either format at the same key.
        /// </summary>
        private string TarificationRepositoryLocalGetStoreKey(Utilisateur utilisateur)
        {
            return GetStoreKey<TarificationRepositoryLocal>(null, string.Format("Login:'{0}'", utilisateur.Login));
        }

        /// <summary>
        /// Overwrites the user's store with the given one, stamped with the current application
        /// time.
        /// </summary>
        private void TarificationRepositoryLocalSet(Utilisateur utilisateur, TarificationRepositoryLocalNew tarificationRepositoryLocal)
        {
            string storeKey = TarificationRepositoryLocalGetStoreKey(utilisateur);

            // Récupération de l'heure système
            DateTime dateLocale = ApplicationDateTime.Now;

            LocalPersister.PersistLocally(storeKey, dateLocale, tarificationRepositoryLocal);
        }

        /// <summary>
        /// Runs the replay for the newly current user on a background task, so the event's sender
        /// does not wait on server calls. The lambda returns true once the replay returns.
        /// </summary>
        private void UtilisateurEnCoursChanged(object sender, UtilisateurEnCoursChangedEventArgs e)
        {
            new Infrastructure.ComponentsManagement.BackgroundTask(() =>
                {
                    MontageDossierSauvegardeTarificationLocalSurServeur(e.Utilisateur);
                    return true;
                }).Start(null);
        }

        #endregion Methods

        #region Methods

        /// <summary>
        /// Switching test mode changes the endpoint configuration name used by later calls only
        /// when the external endpoint is in use; otherwise the name stays as it is.
        /// </summary>
        private void ModeTestChanged(object sender, ModeTestChangedEventArgs e)
        {
            if (this.EstEnUtilisationEndPointExterne)
            {
                if (e.ModeTestActive)
                {
                    _remoteServiceTelefiWcfEndpointConfigurationName = "service_metier_telefi_externe_mode_test";
                }
                else
                {
                    _remoteServiceTelefiWcfEndpointConfigurationName = "service_metier_telefi_externe";
                }
            }
        }

        /// <summary>
        /// Test mode is judged from the endpoint configuration name alone, so it is false whenever
        /// the name differs from the external test one.
        /// </summary>
        private bool ModeTestEstActive()
        {
            return string.Equals(_remoteServiceTelefiWcfEndpointConfigurationName, "service_metier_telefi_externe_mode_test");
        }

        #endregion Methods
    }
}
