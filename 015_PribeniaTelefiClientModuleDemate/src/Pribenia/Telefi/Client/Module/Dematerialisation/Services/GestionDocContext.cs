namespace Pribenia.Telefi.Client.Module.Dematerialisation.Services
{
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Habilitation.Authentification;
    using Pribenia.Telefi.Bo.Messagerie;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.Exceptions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Common.Exceptions;
    using global::Common.Logging;
    using Microsoft.Win32;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using GlobalResources = Module.Dematerialisation.Resources.GlobalResources;

    /// <summary>
    /// Gère les interactions entre les composants et applicatifs accessibles dans le contexte de la gestion de document.
    /// </summary>
    [InversionOfControlComponent(
        ServiceType = ComponentServiceType.RootContext,
        LifeCycle = ComponentLifeCycle.Singleton)]
    public class GestionDocContext : IGestionDocContext
    {
        #region Fields & Properties & Constructors

        /// <summary>
        /// Journal pour l'écriture technique.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Service offrant les fonctionnalités de lancement d'impression.
        /// </summary>
        private readonly IImpressionService ImpressionService;

        /// <summary>
        /// Référentiel (l'annuaire) des items évalués côté serveur.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Service local permettant d'émettre des demandes d'authentification par token.
        /// </summary>
        private readonly IServiceAuthenticationTokenIssuer ServiceAuthenticationTokenIssuer;

        /// <summary>
        /// Service permettant l'accès aux fonctionnalités offertes par le serveur.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Service permettant d'accéder au contexte de l'application.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Chemin attendu vers le serveur accédé par Therefore.
        /// </summary>
        private string ThereforeServeurAttendu;

        /// <summary>
        /// Dictionnaire <see cref="TarifIdentifiant"/> par résultats de controle contrat renvoyer par le serveur
        /// afin de charger les pièces du MAJ dans le premier onglet de la gestion des pièces doc.
        /// </summary>
        private static IDictionary<TarifIdentifiant, ResultatControleContrat> _cacheControles = new ConcurrentDictionary<TarifIdentifiant, ResultatControleContrat>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GestionDocContext"/> class.
        /// </summary>
        /// <param name="telefiGlobalContext">
        /// Service permettant d'accéder au contexte de l'application.
        /// </param>
        /// <param name="serviceMetierTelefi">
        /// Service permettant l'accès aux fonctionnalités offertes par le serveur.
        /// </param>
        /// <param name="referentielRepository">
        /// Référentiel (l'annuaire) des items évalués côté serveur.
        /// </param>
        /// <param name="serviceAuthenticationTokenIssuer">
        /// Service local permettant d'émettre des demandes d'authentification par token.
        /// </param>
        /// <param name="impressionService">
        /// Service offrant les fonctionnalités de lancement d'impression.
        /// </param>
        public GestionDocContext(ITelefiGlobalContext telefiGlobalContext, IServiceMetierTelefi serviceMetierTelefi, IReferentielRepository referentielRepository, IServiceAuthenticationTokenIssuer serviceAuthenticationTokenIssuer, IImpressionService impressionService)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (serviceAuthenticationTokenIssuer == null)
            {
                throw new ArgumentNullException("serviceAuthenticationTokenIssuer");
            }

            if (impressionService == null)
            {
                throw new ArgumentNullException("impressionService");
            }

            this.TelefiGlobalContext = telefiGlobalContext;
            this.ServiceMetierTelefi = serviceMetierTelefi;
            this.ReferentielRepository = referentielRepository;
            this.ServiceAuthenticationTokenIssuer = serviceAuthenticationTokenIssuer;
            this.ImpressionService = impressionService;

            IEnvironnementServeurProvider environnementServeurProvider = this.TelefiGlobalContext as IEnvironnementServeurProvider;
            // If the global context does not expose the server environment, Recette is assumed.
            // The value only feeds ObtientThereforeServeurAttendu, which ignores it.
            EnvironnementServeur envServeurEnCours = environnementServeurProvider != null ? environnementServeurProvider.EnvironnementServeurEnCours : EnvironnementServeur.Recette;
            this.ThereforeServeurAttendu = GestionDocContext.ObtientThereforeServeurAttendu(envServeurEnCours);
            // The handler keeps ThereforeServeurAttendu in step with the environment. Because this
            // is a singleton, the subscription lasts as long as the global context.
            this.TelefiGlobalContext.EnvironnementServeurChanged += this.HandleEnvironnementServeurChanged;

            // The Therefore path is read from the registry once, at construction; a later install
            // or uninstall is not seen until the singleton is rebuilt. A null value here means the
            // tool was not detected, and ObtientThereforeStatut then reports Inexistant.
            this.ThereforeExecutable = this.ObtientCheminCompletPourTherefore();
        }

        /// <summary>
        /// Obtient le chemin attendu vers le serveur accédé par Therefore.
        /// </summary>
        /// <param name="environnementServeurEnCours">L'environnement en cours (UAT, HQ...)</param>
        /// <returns>Le chemin attendu vers le serveur accédé par Therefore.</returns>
        private static string ObtientThereforeServeurAttendu(EnvironnementServeur environnementServeurEnCours)
        {
            // The environment argument is not used. The expected server comes from configuration
            // alone, so an environment change reloads the same value.
            return DematConfigurationSection.Instance.ThereforeServeurAttendu;
        }

        #endregion

        #region IGestionDocContext implementation

        /// <summary>
        /// Obtient ou définit l'identifiant de la tarification en cours d'édition.
        /// </summary>
        /// <value>
        /// L'identifiant de la tarification en cours d'édition.
        /// </value>
        public TarifIdentifiant TarificationIdentifiantEnCours { get; set; }

        /// <summary>
        /// Obtient ou définit le résultat de contrôle contrat de la tarification en cours d'édition.
        /// </summary>
        public ResultatControleContrat ResultatControleContrat { get; set; }

        /// <summary>
        /// Chemin du fichier exécutable de l'outil Therefore.
        /// </summary>
        private FileInfo ThereforeExecutable { get; set; }

        /// <summary>
        /// Obtient l'élément à sélectionner dans la navigation au démarrage de la gestion de document.
        /// </summary>
        public GestionDocNavigationItem StartNavigationItem { get; private set; }

        /// <summary>
        /// Obtient un indicateur de détection de l'outil Therefore.
        /// </summary>
        /// <returns>
        /// <c>True</c> si l'outil Therefore a été détecté, <c>false</c> sinon.
        /// </returns>
        public bool ADetecteOutilTherefore()
        {
            GestionDocContext.ThereforeStatut statut = this.ObtientThereforeStatut();

            switch (statut)
            {
                case ThereforeStatut.Inexistant:
                    // Only a missing or absent executable counts as "not detected". A wrong or
                    // undetectable environment still reports the tool as present, so the caller
                    // can show it and OuvrirOutilTherefore decides afterwards.
                    return false;
                case ThereforeStatut.Ok:
                case ThereforeStatut.MauvaisEnvironnement:
                case ThereforeStatut.EnvironnementIntrouvable:
                    return true;
            }

            // This is reached only if a new ThereforeStatut value is added without a case in the
            // switch above.
            Logger.Warn(m => m("Statut Therefore non géré: '{0}'", statut));
            throw new InvalidOperationException(string.Format("Statut Therefore non géré: '{0}'", statut));
        }

        /// <summary>
        /// Ajoute une note pour un tarif donné.
        /// </summary>
        /// <param name="note">Note à ajouter.</param>
        public void AjouterNote(Note note)
        {
            this.ServiceMetierTelefi.GestionNoteSave(this.TelefiGlobalContext.UtilisateurEnCours, note);
        }

        /// <summary>
        /// Contrôle les pièces associée à un tarif.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="isFromPortefeuille">Indique si le contrôle est intiailisé depuis le portefeuille ou non.</param>
        /// <returns>Controle d'un tarif.</returns>
        public ResultatControleContrat ControlerPiecesContractuelles(TarifIdentifiant tarifIdentifiant, bool isFromPortefeuille)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            ResultatControleContrat resultat = null;

            // Si la demande de contrôle contrat vient du portefeuille alors il faut récupéré les données depuis le serveur.
            if (isFromPortefeuille)
            {
                resultat = this.ServiceMetierTelefi.ControlerPiecesContractuelles(utilisateurEnCours, tarifIdentifiant);

                // On n'initialise le cache que si le status est 1 (Complet) sinon c'est que l'utilisateur n'a pas cliqué sur le bouton OK après la fenêtre de controle rouge.
                // à ce moment là les données fontionnelles à jour sont de que le service serveur ControlerPiecesContractuelles n'a pas peu déjà effectué de modification
                // dans les attributs de la tarification côté serveur.
                if (resultat.Statut == ResultatControleContrat.StatutControle.Complet)
                {
                    // The cache is static and shared by every instance. An entry is stored only
                    // when the server reports Complet. Any other status is returned to the caller
                    // without being cached, so a later call that is not from the portfolio falls
                    // through to a fresh server call.
                    _cacheControles[tarifIdentifiant] = resultat;
                }

                return resultat;
            }

            // Chargement des données controle contrat depuis le cache.
            if (_cacheControles.TryGetValue(tarifIdentifiant, out resultat))
            {
                // The entry is removed as soon as it is read, so each cached result is served at
                // most once. A second call for the same identifier goes back to the server.
                _cacheControles.Remove(tarifIdentifiant);
                return resultat;
            }

            // Si on arrive ici c'est qu'il y a une erreur, mais on devrait jamais passer ici.
            return this.ServiceMetierTelefi.ControlerPiecesContractuelles(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Lancement la procédure de création ou de renouvellement des accés client à un tarif spécifique (MdP & url envoyés par mail au client).
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant de la tarification.</param>
        public void CreerRenouvelerAccesClient(TarifIdentifiant tarifIdentifiant)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            this.ServiceMetierTelefi.DematerialisationCreerRenouvelerAccesClient(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Lancement la procédure de création ou de renouvellement des accés client à un tarif spécifique (MdP & url envoyés par mail au client).
        /// </summary>
        public void CreerRenouvelerAccesClientPourTarificationEnCours()
        {
            this.CreerRenouvelerAccesClient(this.TarificationIdentifiantEnCours);
        }

        /// <summary>
        /// Initialise un contexte à partir de l'identifiant de la tarification donée.
        /// </summary>
        /// <param name="tarifIdentifiant">L'identifiant de la tarification.</param>
        public void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant)
        {
            this.DemarreGestionDoc(tarifIdentifiant, GestionDocNavigationItem.ControleContrat);
        }

        /// <summary>
        /// Inits the result controle contrat.
        /// </summary>
        /// <param name="resultatControleContrat">The resultat controle contrat.</param>
        /// <exception cref="System.ArgumentNullException">tarifIdentifiant</exception>
        public void InitResultatControleContrat(ResultatControleContrat resultatControleContrat)
        {
            if (resultatControleContrat == null)
            {
                // The parameter name reported here does not match the argument that was checked;
                // the message names tarifIdentifiant.
                throw new ArgumentNullException("tarifIdentifiant");
            }

            this.ResultatControleContrat = resultatControleContrat;
        }

        /// <summary>
        /// Initialise un contexte à partir de l'identifiant de la tarification donée.
        /// </summary>
        /// <param name="tarifIdentifiant">L'identifiant de la tarification.</param>
        /// <param name="navigationItem">Elément à sélectionner dans la navigation.</param>
        /// <exception cref="System.ArgumentNullException">Le paramètre tarifIdentifiant est nul.</exception>
        public void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant, GestionDocNavigationItem navigationItem)
        {
            if (tarifIdentifiant == null)
            {
                throw new ArgumentNullException("tarifIdentifiant");
            }

            this.TarificationIdentifiantEnCours = tarifIdentifiant;
            this.StartNavigationItem = navigationItem;
        }

        /// <summary>
        /// Initialise un contexte à partir de l'identifiant de la tarification donée.
        /// </summary>
        /// <param name="tarifIdentifiant">L'identifiant de la tarification.</param>
        /// <param name="navigationItem">Elément à sélectionner dans la navigation.</param>
        /// <param name="openControle">Indique si l'utilisateur doit être rédirigé directement vers l'onglet de Controle contrat.</param>
        public void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant, GestionDocNavigationItem navigationItem, bool openControle)
        {
            // The openControle argument is not used; this overload behaves the same as the
            // two-argument overload.
            this.DemarreGestionDoc(tarifIdentifiant, navigationItem);
        }

        /// <summary>
        /// Envoie le mail de notification au courtier.
        /// </summary>
        /// <param name="mail">
        /// <see cref="EmailNotificationApporteur"/> Objet de transfert de données encapsulant les informations d'envoi de mail.
        /// </param>
        /// <returns>
        /// Une <see cref="ErreurEmailNotification"/>.
        /// </returns>
        public ErreurEmailNotification EnvoyerMailNotificationApporteur(EmailNotificationApporteur mail)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationEnvoiMailnotification(utilisateurEnCours, mail);
        }

        /// <summary>
        /// Envoyer un email de relance.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="commentaire">Commentaire associé au courrier de relance.</param>
        public void EnvoyerMailRelanceClient(TarifIdentifiant tarifIdentifiant, string commentaire)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            this.ServiceMetierTelefi.DematerialisationEnvoyerMailRelanceClient(utilisateurEnCours, tarifIdentifiant, commentaire);
        }

        /// <summary>
        /// Envoi un email de relance au client pour la tarificationEnCours.
        /// </summary>
        /// <param name="commentaire">Commentaire associé au courrier de relance.</param>
        public void EnvoyerMailRelanceClientPourTarificationEnCours(string commentaire)
        {
            this.EnvoyerMailRelanceClient(this.TarificationIdentifiantEnCours, commentaire);
        }

        /// <summary>
        /// Récupère le message à afficher dans la zone d'information 1 contenant les données pour la première colonne.
        /// </summary>
        /// <param name="tarif">Tarif à afficher dans les zones d'information du Portefeuille.</param>
        /// <returns>Le message.</returns>
        public ZoneInformationContenu GetMessageZoneInformation1(TarifBOWrapper tarif)
        {
            ZoneInformationContenu zoneInformationContenu = new ZoneInformationContenu();

            // The first line is always present, even when empty, so the lines below keep their
            // positions in the first column.
            if (tarif.TarifIdentifiant.AId)
            {
                string idAffaire = tarif.TarifIdentifiant.ToString();

                // The short label is used only when project mode is active for the user and the
                // identifier carries a project id.
                if (this.TelefiGlobalContext.UtilisateurEnCours.IsActif_ModeProjet && tarif.TarifIdentifiant.AProjetId)
                {
                    zoneInformationContenu.Normal(GlobalResources.IdentifiantTarifCourt, idAffaire);
                }
                else
                {
                    zoneInformationContenu.Normal(GlobalResources.IdentifiantTarif, idAffaire);
                }
            }
            else
            {
                zoneInformationContenu.Normal(string.Empty);
            }

            TiersTarification contractant = tarif.TarifBO.Contractant;
            string client = contractant != null ? contractant.GetDenominationTiers(true, null, true) : string.Empty;
            zoneInformationContenu.Normal(GlobalResources.Client, client);

            TiersTarification coContractant = tarif.TarifBO.CoContractant;
            string coClient = coContractant != null ? coContractant.GetDenominationTiers(true, null, true) : string.Empty;
            zoneInformationContenu.Normal(GlobalResources.CoContractant, coClient);

            TiersTarification caution = tarif.TarifBO.Caution;
            string clientCaution = caution != null ? caution.GetDenominationTiers(true, null, true) : string.Empty;
            zoneInformationContenu.Normal(GlobalResources.Caution, clientCaution);

            List<EPicto> pictosAAfficher = new List<EPicto>();

            // Création du picto indiquant un environnement mixe (dématrialisé et non dématérialisé).
            if (tarif.TarifBO.IsAffaireDematerialisee)
            {
                pictosAAfficher.Add(EPicto.Dematerialise);
            }

            if (tarif.TarifBO.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive)
            {
                pictosAAfficher.Add(EPicto.DematClientOuvert);
            }

            // The picto entry is added only when at least one picto applies, so the column gets no
            // empty picto line.
            if (pictosAAfficher.Count > 0)
            {
                zoneInformationContenu.Picto(pictosAAfficher.ToArray());
            }

            return zoneInformationContenu;
        }

        /// <summary>
        /// Récupère le message à afficher dans la zone d'information 2 contenant les données pour la troisième colonne.
        /// </summary>
        /// <param name="tarif">Tarif à afficher dans les zones d'information.</param>
        /// <returns>Le message.</returns>
        public ZoneInformationContenu GetMessageZoneInformation2(TarifBOWrapper tarif)
        {
            ZoneInformationContenu zoneInformationContenu = new ZoneInformationContenu();

            // Marque
            if (tarif.TarifBO.Bien.Marque != null)
            {
                zoneInformationContenu.Normal(GlobalResources.Marque, tarif.TarifBO.Bien.Marque.Libelle);
            }
            else
            {
                // Each missing field still adds an empty line, so the third column keeps a fixed
                // number of rows.
                zoneInformationContenu.Normal(string.Empty);
            }

            // Modèle
            if (tarif.TarifBO.Bien.Modele != null)
            {
                zoneInformationContenu.Normal(GlobalResources.Modele, tarif.TarifBO.Bien.Modele.Libelle);
            }
            else
            {
                zoneInformationContenu.Normal(string.Empty);
            }

            // Prix Achat TTC
            if (tarif.TarifBO.Bien.PrixAchatHT > 0)
            {
                zoneInformationContenu.Normal(GlobalResources.PrixAchatTTC, tarif.TarifBO.Bien.PrixAchatTTC, GlobalResources.Device);
                // This repeats the outer test, so inside this block the else branch is not
                // reached.
                if ((tarif.TarifBO.Bien.PrixAchatHT ?? 0) > 0)
                {
                    // "N2" uses the current culture, giving two decimals and group separators.
                    zoneInformationContenu.Normal(GlobalResources.PrixAchatHT, tarif.TarifBO.Bien.PrixAchatHT.Value.ToString("N2"), GlobalResources.Device);
                }
                else
                {
                    zoneInformationContenu.Normal(string.Empty);
                }
            }
            else
            {
                zoneInformationContenu.Normal(string.Empty);
            }

            return zoneInformationContenu;
        }

        /// <summary>
        /// Inverse le flag manuel de la tarification.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <returns><see cref="TarifBOWrapper"/> Tarif passé en paramètre avec les données fonctionnelles mis à jour.</returns>
        public TarifBOWrapper InversionFlagDematerialisee(TarifIdentifiant tarifIdentifiant)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationInversionManuelleFlagAffaireDematerialisee(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Met à jour la pièce attendue.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="piecesAttendue">Information à jour sur pièce attendue.</param>
        /// <returns>
        /// <see cref="GestionDocPieceAttendue"/> Tarif passé en paramètre avec les données fonctionnelles mis à jour.
        /// </returns>
        public GestionDocPieceAttendue MiseAJourPieceAttendue(TarifIdentifiant tarifIdentifiant, GestionDocPieceAttendue piecesAttendue)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationMiseAJourPieceAttendue(utilisateurEnCours, tarifIdentifiant, piecesAttendue);
        }

        /// <summary>
        /// Met à jour la pièce attendue.
        /// </summary>
        /// <param name="pieceAttendue">Information à jour sur pièce attendue.</param>
        /// <returns><see cref="GestionDocPieceAttendue"/>.</returns>
        public GestionDocPieceAttendue MiseAJourPieceAttenduePourTarificationEnCours(GestionDocPieceAttendue pieceAttendue)
        {
            return this.MiseAJourPieceAttendue(this.TarificationIdentifiantEnCours, pieceAttendue);
        }

        /// <summary>
        /// Met à jour les pièces attendues.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="piecesAttendues">Liste des infos sur pièces attendues.</param>
        public void MiseAJourPiecesAttendues(TarifIdentifiant tarifIdentifiant, List<GestionDocPieceAttendue> piecesAttendues)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            this.ServiceMetierTelefi.DematerialisationMiseAJourPiecesAttendues(utilisateurEnCours, tarifIdentifiant, piecesAttendues);
        }

        /// <summary>
        /// Met à jour les pièces attendues.
        /// </summary>
        /// <param name="piecesAttendues">Liste des infos sur pièces attendues.</param>
        public void MiseAJourPiecesAttenduesPourTarificationEnCours(List<GestionDocPieceAttendue> piecesAttendues)
        {
            this.MiseAJourPiecesAttendues(this.TarificationIdentifiantEnCours, piecesAttendues);
        }

        /// <summary>
        /// Obtient le dossier spécifié pour le tarif voulu.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <returns><see cref="DossierDematTelefi"/> Dossier dématérialisé.</returns>
        public DossierDematTelefi ObtenirDossierDemat(TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationObtenirDossier(utilisateurEnCours, tarifIdentifiant, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet);
        }

        /// <summary>
        /// Obtient le dossier spécifié pour le tarif voulu.
        /// </summary>
        /// <returns>
        /// <see cref="DossierDematTelefi"/> Dossier dématérialisé.
        /// </returns>
        public DossierDematTelefi ObtenirDossierDematPourTarificationEnCours(bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet)
        {
            return this.ObtenirDossierDemat(this.TarificationIdentifiantEnCours, inclusGestionDocCategories, inclusFilDiscussion, inclusNotificationApporteur, inclusNotificationClient, inclusArchivageMotifsRejet);
        }

        /// <summary>
        /// Obtient un e-mail spécifié par son identifiant.
        /// </summary>
        /// <param name="emailId">Identifiant de l'e-mail.</param>
        /// <returns>E-mail voulu.</returns>
        public Email ObtenirEmail(string emailId)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.GestionMessagerieObtenirEmail(utilisateurEnCours, emailId);
        }

        /// <summary>
        /// Obtient les catégories pour un tarif spécifié.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <returns><see cref="List{GestionDocCategorie}"/> Liste de catégories.</returns>
        public List<GestionDocCategorie> ObtenirGestionDocCategories(TarifIdentifiant tarifIdentifiant)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationObtenirGestionDocCategories(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Obtient les catégories de classement pour la tarification en cours.
        /// </summary>
        /// <returns>
        /// <see cref="List{GestionDocCategorie}"/> Liste de catégories.
        /// </returns>
        public List<GestionDocCategorie> ObtenirGestionDocCategoriesPourTarificationEnCours()
        {
            return this.ObtenirGestionDocCategories(this.TarificationIdentifiantEnCours);
        }

        /// <summary>
        /// Demande l'archivage de l'affaire.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <returns>
        /// <see cref="ResultatControleContrat"/> Résultat de l'opération du Archivage.
        /// </returns>
        public ResultatControleContrat DemanderArchivage(TarifIdentifiant tarifIdentifiant)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.DematerialisationDemanderArchivage(utilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Validation l'archivage du dossier psignature.
        /// </summary>
        /// <param name="tarifIdentifiant">The tarif identifiant.</param>
        /// <param name="isValid">if set to <c>true</c> [is valid].</param>
        /// <returns>
        /// <see cref="ResultatValidationArchivage"/> Résultat de l'opération du Archivage.
        /// </returns>
        public ResultatValidationArchivage ValiderArchivage(TarifIdentifiant tarifIdentifiant, bool isValid)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            return this.ServiceMetierTelefi.ValiderArchivage(utilisateurEnCours, tarifIdentifiant, isValid);
        }

        /// <summary>
        /// Ouvre la fiche de contrôle associée à un tarif donné.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        public void OuvrirFicheControle(TarifIdentifiant tarifIdentifiant)
        {
            this.ImpressionService.ImprimerFicheControle(tarifIdentifiant);
        }

        /// <summary>
        /// Ouvre la fiche de contrôle associée à la tarification en cours.
        /// </summary>
        public void OuvrirFicheControleSurTarificationEnCours()
        {
            this.OuvrirFicheControle(this.TarificationIdentifiantEnCours);
        }

        /// <summary>
        /// Ouvre la fiche de traçabilité.
        /// </summary>
        /// <param name="buffer">Contenu binaire du justificatif de connexion.</param>
        public void OuvrirFicheTracabilite(byte[] buffer)
        {
            // The stream is opened read-only over the caller's buffer; the buffer is not copied.
            // The stream is not disposed here.
            Stream stream = new MemoryStream(buffer, false);
            this.ImpressionService.ImprimerFicheTracabilite(stream);
        }

        /// <summary>
        /// Ouvre la liasse de livraison associée à un tarif donné.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        public void OuvrirLiasseLivraison(TarifIdentifiant tarifIdentifiant)
        {
            Personnalisation subjectPerso = this.TelefiGlobalContext.PersonnalisationUtilisateur;

            // Si 'subjectPerso' est non nul, on utilise la valeur définie pour l'impression recto verso.
            bool isImpressionRectoVerso = false;

            if (subjectPerso != null)
            {
                isImpressionRectoVerso = subjectPerso.IsImpressionRectoVerso;
            }

            this.ImpressionService.ImprimerLiasseLivraison(tarifIdentifiant, isImpressionRectoVerso);
        }

        /// <summary>
        /// Ouvre l'outil Therefore pour un tarif spécifié.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        public void OuvrirOutilTherefore(TarifIdentifiant tarifIdentifiant)
        {
            GestionDocContext.ThereforeStatut statut = this.ObtientThereforeStatut();
            // When the tool is absent, the method only logs a warning and returns; the caller gets
            // no exception. EnvironnementIntrouvable is not blocked and goes on to launch the
            // tool.
            if (statut == ThereforeStatut.Inexistant)
            {
                Logger.Warn(m => m("Impossible d'ouvrir la tarification '{0}' dans l'outil Therefore car celui-ci n'a pas correctement été détecté.", tarifIdentifiant));
                return;
            }

            if (statut == ThereforeStatut.MauvaisEnvironnement)
            {
                IErreur erreur = this.ReferentielRepository.Erreurs.TEL_120;
                // If the TEL_120 error is missing from the repository, the code text itself is
                // used for both the code and the message, so the BusinessException is still thrown
                // with a usable code.
                string code = erreur != null ? erreur.Code : "TEL_120";
                string message = erreur != null ? erreur.GetMessage() : "TEL_120";

                throw new BusinessException("GestionDocContext", "OuvrirOutilTherefore", code, message);
            }

            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            // The server call both grants access and returns the identifier carrying
            // NumeroAffaireTherefore. The launch uses that returned value, not the identifier that
            // was passed in.
            TarifIdentifiant tarifIdentifiantMisAJour = this.ServiceMetierTelefi.DematerialisationAssureAccesAffairePourTherefore(utilisateurEnCours, tarifIdentifiant);

            Logger.Info(m => m("Ouverture de Therefore sur l'affaire: {0}", tarifIdentifiant));

            string numeroCouv = tarifIdentifiantMisAJour.NumeroAffaireTherefore;
            // A leading "c" or "C" is stripped before formatting, so "C12345" is passed to the
            // command as "12345". A null or empty number is passed through as it is.
            if (!string.IsNullOrEmpty(numeroCouv) && numeroCouv.StartsWith("c", StringComparison.InvariantCultureIgnoreCase))
            {
                numeroCouv = numeroCouv.Substring(1);
            }

            // The configured command is a format string, and the number is inserted as argument
            // {0}.
            string commandeTherefore = string.Format(DematConfigurationSection.Instance.CommandeTherefore, numeroCouv);

            Process.Start(this.ThereforeExecutable.FullName, commandeTherefore);
        }

        /// <summary>
        /// Obtient l'url pour l'outil VivaContact pour un tarif spécifié.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="message">Message retourné à l'appelant.</param>
        /// <returns>L'url à ouvrir.</returns>
        public string ObtenirUrlOutilVivaContact(TarifIdentifiant tarifIdentifiant, out string message)
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            message = string.Empty;
            // The direct DAU path needs both the ActiverVivacontactT4 parameter (false when it is
            // absent) and the DAU profile. In that case no access grant and no token are
            // requested, and the message stays empty.
            if (this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.ActiverVivacontactT4, false) && utilisateurEnCours.IsUserDau)
            {
                // Si l'utilisateur a le profil DAU, on redirige directement vers la T4 DAU.
                string dauUri = this.ReferentielRepository.ParametreContainer.DepotDocDauAutoLoginUri.Value;

                // When the tarif id is 0 or less, the base DAU URI is used without the tarif path.
                // For example, base "X" with id 42 becomes "X/T3/42/Justificatifs".
                // InvariantCulture keeps the id free of group separators.
                if (tarifIdentifiant.Id > 0)
                {
                    dauUri = string.Format(CultureInfo.InvariantCulture, "{0}/T3/{1}/Justificatifs", dauUri, tarifIdentifiant.Id);
                }

                return this.ServiceMetierTelefi.ObtenirUrlVivaContact(this.TelefiGlobalContext.UtilisateurEnCours, dauUri);
            }

            this.ServiceMetierTelefi.DematerialisationAssureAccesAffairePourVivaContact(utilisateurEnCours, tarifIdentifiant);

            Logger.Info(m => m("Ouverture de DepotDoc sur l'affaire: {0}", tarifIdentifiant));

            // On demande le token d'authentification à Telefi serveur.
            AuthenticationTokenData authenticationTokenData = this.ServiceAuthenticationTokenIssuer.Issue(
                utilisateurEnCours,
                AuthentificationTokenEmetteur.TelefiCorporate,
                AuthentificationTokenUsage.VivaContact,
                tarifIdentifiant);
            string url = string.Empty;

            // The choice of URI template depends on the user flag. If a template parameter is
            // absent, string.Format returns an empty string, since an empty format contains no
            // placeholders. Placeholder {0} receives the token and {1} the login.
            if (utilisateurEnCours.IsActif_InterdictionQrLot2)
            {
                url = string.Format(this.ReferentielRepository.ParametreContainer.DepotDocAutoLoginUri != null ? this.ReferentielRepository.ParametreContainer.DepotDocAutoLoginUri.Value : string.Empty, authenticationTokenData.Token, authenticationTokenData.Login);
            }
            else
            {
                url = string.Format(this.ReferentielRepository.ParametreContainer.DepotDocAutoPiloteLoginUri != null ? this.ReferentielRepository.ParametreContainer.DepotDocAutoPiloteLoginUri.Value : string.Empty, authenticationTokenData.Token, authenticationTokenData.Login);
            }

            return url;
        }

        /// <summary>
        /// Obtient l'url pour l'outil DAU.
        /// </summary>
        /// <param name="idTarif">Id du tarif</param>
        /// <returns>L'url à ouvrir.</returns>
        public string ObtenirUrlDau(long idTarif)
        {
            if (this.TelefiGlobalContext.UtilisateurEnCours.IsUserDau)
            {
                // Si l'utilisateur a le profil DAU, on redirige directement vers la T4 DAU.
                string dauUri = this.ReferentielRepository.ParametreContainer.DepotDocDauAutoLoginUri.Value;

                if (idTarif > 0)
                {
                    // This follows the same rule as the VivaContact path, but the suffix is
                    // Signature: base "X" with id 42 becomes "X/T3/42/Signature".
                    dauUri = string.Format(CultureInfo.InvariantCulture, "{0}/T3/{1}/Signature", dauUri, idTarif);
                }

                string url = this.ServiceMetierTelefi.ObtenirUrlVivaContact(this.TelefiGlobalContext.UtilisateurEnCours, dauUri);
                Logger.InfoFormat("URL T4: {0}", url);
                return url;
            }

            // Users without the DAU profile get the bare configured URI, with no tarif path and no
            // call to the server.
            Logger.InfoFormat("URL T4: {0}", this.ReferentielRepository.ParametreContainer.DepotDocDauAutoLoginUri.Value);
            return this.ReferentielRepository.ParametreContainer.DepotDocDauAutoLoginUri.Value;
        }

        /// <summary>
        /// Ouvre l'outil VivaContact pour un tarif spécifié.
        /// </summary>
        /// <param name="browserInfo">Navigateur par défaut de l'utilisateur.</param>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo, TarifIdentifiant tarifIdentifiant)
        {
            string message;

            // The message out value is discarded here.
            string url = this.ObtenirUrlOutilVivaContact(tarifIdentifiant, out message);

            this.OuvrirOutilVivaContact(browserInfo, url);
        }

        /// <summary>
        /// Ouvre une url avec le navigateur par défaut de l'utilisateur.
        /// </summary>
        /// <param name="browserInfo">Navigateur par défaut de l'utilisateur.</param>
        /// <param name="url">L'url à ouvrir.</param>
        public void OuvrirOutilVivaContact(BrowserInfo browserInfo, string url)
        {
            // With no browser executable configured, the URL goes to Process.Start on its own,
            // which uses the shell's default handler.
            if (string.IsNullOrEmpty(browserInfo.Executable))
            {
                Process.Start(url);
            }
            else
            {
                Process.Start(browserInfo.Executable, url);
            }
        }

        /// <summary>
        /// Ouvre l'outil VivaContact pour la tarification en cours.
        /// </summary>
        /// <param name="browserInfo">Navigateur par défaut de l'utilisateur.</param>
        public void OuvrirOutilVivaContactSurTarificationEnCours(BrowserInfo browserInfo)
        {
            this.OuvrirOutilVivaContact(browserInfo, this.TarificationIdentifiantEnCours);
        }

        /// <summary>
        /// Ouvre l'outil Therefore pour la tarification en cours.
        /// </summary>
        public void OuvrirThereforeSurTarificationEnCours()
        {
            this.OuvrirOutilTherefore(this.TarificationIdentifiantEnCours);
        }

        /// <summary>
        /// Télécharge un fichier.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant d'un tarif.</param>
        /// <param name="filenameWanted">Fichier voulu.</param>
        public void TelechargerDocuments(TarifIdentifiant tarifIdentifiant, string filenameWanted)
        {
            Utilisateur utilisateur = this.TelefiGlobalContext.UtilisateurEnCours;
            this.OuvreFichier(s => s.DematerialisationObtenirJustificatifs(utilisateur, tarifIdentifiant, filenameWanted));
        }

        /// <summary>
        /// Télécharge un fichier pour la tarification en cours.
        /// </summary>
        /// <param name="filenameWanted">Fichier voulu.</param>
        public void TelechargerDocumentsSurTarificationEnCours(string filenameWanted)
        {
            this.TelechargerDocuments(this.TarificationIdentifiantEnCours, filenameWanted);
        }

        /// <summary>
        /// Flag de l'alerte de déblocage du PI
        /// </summary>
        /// <param name="flag">flag</param>
        public void SEFlagAlerteDeblocagePI(bool flag)
        {
            Utilisateur utilisateur = this.TelefiGlobalContext.UtilisateurEnCours;
            // This uses the current tarif identifier; a null current identifier would fail when Id
            // is read.
            this.ServiceMetierTelefi.SignatureElectroniqueDebloquerPI(utilisateur, this.TarificationIdentifiantEnCours.Id, flag);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gère l'événement de changement d'environnement serveur.
        /// </summary>
        /// <param name="sender">Expéditeur.</param>
        /// <param name="e">Les informations sur l'événement.</param>
        private void HandleEnvironnementServeurChanged(object sender, EnvironnementServeurChangedEventArgs e)
        {
            this.ThereforeServeurAttendu = GestionDocContext.ObtientThereforeServeurAttendu(e.EnvironnementServeurEnCours);
        }

        /// <summary>
        /// Détecte la présence de l'outil Therefore sur le poste utilisateur et retourne son emplacement.
        /// </summary>
        /// <returns>
        /// Le chemin complet vers l'outil Therefore ou <c>null</c> si l'outil n'a pas été détecté.
        /// </returns>
        private FileInfo ObtientCheminCompletPourTherefore()
        {
            try
            {
                // The default of string.Empty means a missing value comes back as an empty string
                // rather than null. The path then reduces to the executable name, and the Exists
                // check in ObtientThereforeStatut decides whether the tool is treated as present.
                object cheminInstallation = Registry.GetValue(DematConfigurationSection.Instance.CheminRegistreThereforeInstallation, DematConfigurationSection.Instance.CleRegistreTherefore, string.Empty);

                if (cheminInstallation == null || !(cheminInstallation is string))
                {
                    Logger.Warn(m => m("Impossible de retrouver le chemin pour l'outil Therefore."));
                    return null;
                }

                // The installation directory from the registry is combined with the configured
                // executable name. Whether the file exists is checked later, each time the status
                // is read.
                return new FileInfo(Path.Combine((string)cheminInstallation, DematConfigurationSection.Instance.ExeTherefore));
            }
            catch (Exception e)
            {
                // Any registry access failure is treated as "not detected" instead of stopping
                // construction.
                Logger.Warn(m => m("Une erreur est survenue lors de la tentive de détection du chemin pour l'outil Therefore."), e);
                return null;
            }
        }

        /// <summary>
        /// Obtient le statut du lien avec Therefore.
        /// </summary>
        /// <returns>
        /// Le <see cref="GestionDocContext.ThereforeStatut"/>.
        /// </returns>
        private GestionDocContext.ThereforeStatut ObtientThereforeStatut()
        {
            // File existence is checked on each call, so the status reflects the current state of
            // the workstation.
            if (this.ThereforeExecutable == null || !this.ThereforeExecutable.Exists)
            {
                return ThereforeStatut.Inexistant;
            }

            bool? thereforeUtiliseBonEnvironnement = this.ThereforeUtiliseBonEnvironnement();
            if (!thereforeUtiliseBonEnvironnement.HasValue)
            {
                return ThereforeStatut.EnvironnementIntrouvable;
            }
            else if (!thereforeUtiliseBonEnvironnement.Value)
            {
                return ThereforeStatut.MauvaisEnvironnement;
            }

            return ThereforeStatut.Ok;
        }

        /// <summary>
        /// Ouvre un document téléchargé depuis le serveur.
        /// </summary>
        /// <param name="func">Fonction de téléchargement (côté serveur) du document.</param>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            string filename = string.Empty;

            try
            {
                // Any error while fetching the file is wrapped in ExceptionTechnique, with the
                // original exception kept as the inner one.
                filename = func(this.ServiceMetierTelefi);
            }
            catch (Exception ex)
            {
                string msg = "Une erreur est survenue lors de la récupération du fichier à ouvrir";

                Logger.Warn(m => m(msg, ex));
                throw new ExceptionTechnique(msg, ex);
            }

            try
            {
                // An empty or null file name returned by the server opens nothing and raises no
                // error.
                if (!string.IsNullOrEmpty(filename))
                {
                    // The file is opened through the shell with whatever application is associated
                    // with it.
                    Process.Start(filename);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("{0} {1}", "Une erreur est survenue lors de l'ouverture du fichier ", filename ?? "<null>");

                Logger.Warn(m => m(msg, ex));
                throw new ExceptionTechnique(msg, ex);
            }
        }

        /// <summary>
        /// Détermine si l'outil Therefore a été lancée avec la bonne base de données.
        /// </summary>
        /// <returns>
        /// Un indicateur: true si l'outil Therefore utilise la base attendue, false sinon.
        /// </returns>
        private bool? ThereforeUtiliseBonEnvironnement()
        {
            try
            {
                object thereforeServeurObject;
                if (this.ReferentielRepository.ParametreContainer.StartTherefore2018.Value == "OUI")
                {
                    // With the 2018 parameter set to exactly "OUI", the key is read from the first
                    // registry path, and the machine-level path is used when that gives no string.
                    // Any other value reads the older key.
                    thereforeServeurObject = Registry.GetValue(DematConfigurationSection.Instance.ThereforeServeurCheminRegistre, DematConfigurationSection.Instance.ThereforeServeur2018CleRegistre, null) as string ?? Registry.GetValue(DematConfigurationSection.Instance.ThereforeServeurCheminRegistreMachine, DematConfigurationSection.Instance.ThereforeServeur2018CleRegistre, null);
                }
                else
                {
                    thereforeServeurObject = Registry.GetValue(DematConfigurationSection.Instance.ThereforeServeurCheminRegistre, DematConfigurationSection.Instance.ThereforeServeurCleRegistre, null);
                }

                string thereforeServeur = thereforeServeurObject as string;
                if (thereforeServeur == null)
                {
                    Logger.Warn(m => m("Therefore n’est pas installé ou pas n'est pas configuré."));
                    return null;
                }

                // This is a substring match, so a registry value that contains the expected server
                // anywhere counts as the right environment.
                return thereforeServeur.Contains(this.ThereforeServeurAttendu);
            }
            catch (Exception e)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la détection de l'environnement utilisé par l'outil Therefore."), e);
                // A failure while reading the registry maps to false, which gives
                // MauvaisEnvironnement and blocks the launch with TEL_120. A missing value gives
                // null instead, and the launch is allowed.
                return false;
            }
        }

        /// <summary>
        /// Statut du lien avec Therefore.
        /// </summary>
        private enum ThereforeStatut
        {
            /// <summary>
            /// Tout est Ok
            /// </summary>
            Ok = 1,

            /// <summary>
            /// Therefore n'est pas détecté
            /// </summary>
            Inexistant,

            /// <summary>
            /// Therefore n'utilise pas l'environnement attendu
            /// </summary>
            MauvaisEnvironnement,

            /// <summary>
            /// L'environnement utilisé par Therefore n'a pas pu être détecté
            /// </summary>
            EnvironnementIntrouvable
        }

        #endregion
    }
}
