using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Localisation;
using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;
using Pribenia.Telefi.Bo.SignatureElectronique;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Bo.Tiers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    /// <summary>
    /// Interface du service Metier portail client
    /// </summary>
    public interface IServiceMetierTelefi
    {
        #region Page d'accueil
        /// <summary>
        /// Méthode de recherche d'agent société de gestion
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="valeur">Valeur à rechercher</param>
        /// <param name="champAD">Champ AD sur lequel rechercher</param>
        /// <returns>Liste d'agents SG</returns>
        List<AgentSG> AccueilFindAgentSG(Utilisateur utilisateur, string valeur, string champAD);

        /// <summary>
        /// Méthode de récupération de la listes des messages marketing
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Liste de messages marketing</returns>
        List<MessageFront> AccueilFindAllMessageMarketing(Utilisateur utilisateur);

        /// <summary>
        /// Méthode de récupération de la raison sociale depuis le code tiers EKIP d'un tiers
        /// </summary>
        /// <param name="codeTiersEKIP">Code tiers EKIP du tiers</param>
        /// <returns> Raison sociale du tiers </returns>
        string AccueilGetRaisonSocialeByCodeTiersEKIP(string codeTiersEKIP);
        #endregion

        #region Application
        /// <summary>
        /// Méthode qui retourne le nom de l'environnement sur lequel tourne le serveur
        /// </summary>
        /// <returns>Nom de l'environnement</returns>
        string ApplicationGetEnvironnementServeur();
        #endregion

        #region Authentification

        /// <summary>
        /// Méthode du changement de mot de passe
        /// </summary>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="ancienMotDePasse">Ancien mot de pas</param>
        /// <param name="nouveauMotDePasse">Nouveau mot de passe</param>
        /// <returns>Utilisateur</returns>
        Utilisateur AuthentificationChangeMotDePasse(string login, string ancienMotDePasse, string nouveauMotDePasse);

        /// <summary>
        /// Méthode du changement de mot de passe et/ou l'ajout d'une question et une réponse
        /// </summary>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="ancienMotDePasse">Ancien mot de pas</param>
        /// <param name="nouveauMotDePasse">Nouveau mot de passe</param>
        /// <param name="nouvelleQuestion">Nouvelle question</param>
        /// <param name="nouvelleReponse">Nouvelle réponse</param>
        /// <returns>Utilisateur</returns>
        Utilisateur AuthentificationChangeMotDePasseQuestionAndReponse(string login, string ancienMotDePasse, string nouveauMotDePasse, string nouvelleQuestion, string nouvelleReponse);

        /// <summary>
        /// Méthode d'ajout d'une question et/ou d'une réponse
        /// </summary>
        /// <param name="utilisateur">Utilistaeur connecté à telefi</param>
        /// <param name="nouvelleQuestion">Nouvelle question</param>
        /// <param name="nouvelleReponse">Nouvelle réponse</param>
        /// <returns>Utilisateur</returns>
        Utilisateur AuthentificationChangeQuestionAndReponse(Utilisateur utilisateur, string nouvelleQuestion, string nouvelleReponse);

        /// <summary>
        /// Méthode de récupération des données de la concession
        /// </summary>
        /// <param name="concessionCode">Code de la concession</param>
        /// <returns>Données de la concession</returns>
        Concession AuthentificationGetConcession(string concessionCode);

        /// <summary>
        /// Méthode de récupération des messages avant login
        /// </summary>
        /// <returns>Liste des messages avant login</returns>
        List<MessageFront> AuthentificationGetMessagesAvantLogin();

        /// <summary>
        /// Méthode de récupération de la question liée à l'utilisteur
        /// </summary>
        /// <param name="login">Login de l'utilisateur</param>
        /// <returns>Question de sécurité</returns>
        string AuthentificationGetQuestion(string login);
        /// <summary>
        /// Méthode de récupération de la liste des utilisateurs
        /// </summary>
        /// <returns>Liste des utilisateurs</returns>
        IEnumerable<Utilisateur> AuthentificationGetUtilisateur();
        /// <summary>
        /// Methode de recupération d'un utilisateur
        /// </summary>
        /// <param name="login">Login</param>
        /// <param name="password">Mot de passe</param>
        /// <returns>Utilisateur</returns>
        IEnumerable<Utilisateur> AuthentificationGetUtilisateur(string login, string password);
        /// <summary>
        /// Méthode de récupération de l'utilisateur depuis son login
        /// </summary>
        /// <param name="login">Login</param>
        /// <returns>Liste Utilisateur</returns>
        IEnumerable<Utilisateur> AuthentificationGetUtilisateur(string login);
        /// <summary>
        /// Méthode de réinitialisation du mot de passe
        /// </summary>
        /// <param name="login">Login de l'utilisateur</param>
        /// <param name="reponse">Réponse de sécurité</param>
        /// <returns>Utilisateur</returns>
        Utilisateur AuthentificationResetMotDePasse(string login, string reponse);


        /// <summary>
        /// Méthode de modification de la personnalisation
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="personnalisation">Personnalisation</param>
        /// <returns>Retourne si la modification a réussi</returns>
        bool AuthentificationSetPersonnalisation(Utilisateur utilisateur, Personnalisation personnalisation);

        /// <summary>
        /// Méthode de récupération de la personnalisation
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Personnalisation</returns>
        Personnalisation AuthentificationGetPersonnalisation(Utilisateur utilisateur);

        #endregion    

        #region Biens

        /// <summary>
        /// Méthode de récupération des informations véhicule
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idCotation">Identifiant de la cotation</param>
        /// <returns><see cref="ReponseCotation"/></returns>
        ReponseCotation GetCotation(Utilisateur utilisateur, int idCotation);

        /// <summary>
        /// Méthode de récupération des informations d'un modèle
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="critereRecherche">Critère de recherche</param>
        /// <returns>Informations du modèle</returns>
        InformationModeleBienResultat GetInformationModele(Utilisateur utilisateur, InformationModeleBienCritere critereRecherche);

        #endregion

        #region Décision

        /// <summary>
        /// Méthode pour ajouter une décision
        /// </summary>
        /// <param name="utilisateur">L'utilisateur connecté</param>
        /// <param name="decision">BO décision à ajouter</param>
        void DecisionAjouterDecision(Utilisateur utilisateur, BoDecision decision);

        /// <summary>
        /// Ajoute une enquête
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="data">Enquête à ajouter</param>
        void DecisionAjouterEnquete(Utilisateur utilisateur, Enquete data);

        /// <summary>
        /// Retourne les statuts histo
        /// </summary>
        /// <returns>Liste des statuts histo</returns>
        List<StatutHisto> DecisionFindAllStatutHistoByIdTarif(Utilisateur utilisateur, long idTarif);
        /// <summary>
        /// Retourne la liste des décisions
        /// </summary>
        /// <param name="utilisateur"> L'utilisateur connecté</param>
        /// <param name="idAffaire">ID du tarif</param>
        /// <returns>Liste de décisions</returns>
        List<BoDecision> DecisionGetListDecision(Utilisateur utilisateur, string idAffaire);
        /// <summary>
        /// Retourne la liste des enquêtes
        /// </summary>
        /// <param name="utilisateur">L'utilisateur connecté</param>
        /// <param name="idAffaire">ID du tarif</param>
        /// <returns>Liste des enquêtes</returns>
        List<Enquete> DecisionGetListEnquete(Utilisateur utilisateur, string idAffaire);

        /// <summary>
        /// Retourne la synthèse de la décision
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant contenant le tarifId</param>
        /// <param name="numeroAffaireEkipCompensee">numAffaireEkip</param>
        /// <returns>SyntheseDecision</returns>
        SyntheseDecision DecisionGetSyntheseDecision(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string numeroAffaireEkipCompensee);
        /// <summary>
        /// Méthode d'initialisation du fichier Excel des risques pour l'envoi des documents à l'analyse risque
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Id de la tarification</param>
        void DecisionInitFichierExcelRisque(Utilisateur utilisateur, long idTarification);

        /// <summary>
        /// Méthode de mise à jour du commentaire Agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant de la tarification</param>
        /// <param name="commentaire">Commentaire à mettre à jour</param>
        void DecisionModifierCommentaireAgence(Utilisateur utilisateur, long idTarification, string commentaire);

        /// <summary>
        /// Méthode de modification du flag renouvelant premium sur le tarif
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant de la tarification</param>
        /// <param name="isCoEmprunteur"> Identifie si c'est le co-emprunteur qui est renouvelant  </param>
        /// <param name="isRenouvelantPremium">Flag renouvelant premium</param>
        void DecisionModifierRenouvelantPremium(Utilisateur utilisateur, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium);

        /// <summary>
        /// Méthode de transfert à Ekip
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de la tarification</param>
        void DecisionTransfertToEkip(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de validation des bénéficiaires effectifs
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="beneficiaireEffectif">Liste des bénéficiaires effectifs</param>
        /// <param name="codeTiersEntreprise">Code du tiers entreprise</param>
        void DecisionValiderBeneficiairesEffectifs(Utilisateur utilisateur, BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise);

        /// <summary>
        /// Méthode de validation des bénéficiaires effectifs
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="beneficiaireEffectif">Liste des bénéficiaires effectifs</param>
        /// <param name="idTarif">Id de la tarification</param>
        void DecisionValiderBeneficiairesEffectifs(Utilisateur utilisateur, BeneficiaireEffectif beneficiaireEffectif, long idTarif);

        #endregion

        #region Dématérialisation

        /// <summary>
        /// Calcul prolongation date transfert ekip auto.
        /// </summary>
        /// <param name="utilisateur">utilisateur.</param>
        /// <param name="idTarif">tarif id.</param>
        /// <returns><see cref="DateTime"/>.</returns>
        DateTime ProlongationDateTransfertEkipAuto(Utilisateur utilisateur, long idTarif);

        /// <summary>
        /// Demander accès doc cli
        /// </summary>
        /// <param name="utilisateur">utilisateur</param>
        /// <param name="tarifIdentifiant">tarif identifiant</param>
        /// <returns>TarifIdentifiant</returns>
        TarifIdentifiant DematerialisationAssureAccesAffairePourTherefore(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode permettant d'assurer (si nécessaire) la création d'un compte client vivacontact via Therefore
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Tarification identifiant</param>
        void DematerialisationAssureAccesAffairePourVivaContact(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de création ou de renouvellement d'accès client pour l'affaire dématérialisée
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        void DematerialisationCreerRenouvelerAccesClient(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode d'envoi du mail de notification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="emailNotificationApporteur">Objet contenant les informations requises pour l'envoi du mail de notification</param>
        /// <returns>Retourne un objet contenant les erreurs survenues lors de l'envoi du mail</returns>
        ErreurEmailNotification DematerialisationEnvoiMailnotification(Utilisateur utilisateur, EmailNotificationApporteur emailNotificationApporteur);

        /// <summary>
        /// Méthode d'envoi du mail de relance client
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="commentaire">commentaire avec les pièces manquantes</param>
        void DematerialisationEnvoyerMailRelanceClient(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string commentaire);

        /// <summary>
        /// Méthode d'inversion manuelle du Flag dématérialisé d'une affaire
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>retourne un tarifBOWrapper contenant le Flag d'affaire dématérialisée mis à jours</returns>
        TarifBOWrapper DematerialisationInversionManuelleFlagAffaireDematerialisee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de mise à jour de la pièce attendue pour la dématérialisation
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Tarification identifiant</param>
        /// <param name="pieceAttendue">pieceAttendue</param>
        /// <returns>Piece attendue pour la dématérialisation</returns>
        GestionDocPieceAttendue DematerialisationMiseAJourPieceAttendue(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, GestionDocPieceAttendue pieceAttendue);

        /// <summary>
        /// Met à jour la baseDocumentaire du portail BO avec les pièces scannées.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Objet contenant l'ID de la tarification</param>
        /// <param name="piecesAttendues">Liste des pièces scannées</param>
        void DematerialisationMiseAJourPiecesAttendues(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<GestionDocPieceAttendue> piecesAttendues);

        /// <summary>
        /// Méthode d'obtention d'un dossier de dématérialisation TELEFI
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="inclusGestionDocCategories">Flag pour obtenir les catégories de GestionDoc</param>
        /// <param name="inclusFilDiscussion">Flag pour obtenir les notes</param>
        /// <param name="inclusNotificationApporteur">Flag pour obtenir les notifications de l'apporteur</param>
        /// <param name="inclusNotificationClient">Flag pour obtenir les notifications du client</param>
        /// <param name="inclusArchivageMotifsRejet">Flag pour obtenir les motifs de rejet</param>
        /// <returns>un dossier de dématérialisation</returns>
        DossierDematTelefi DematerialisationObtenirDossier(
            Utilisateur utilisateur,
            TarifIdentifiant tarifIdentifiant,
            bool inclusGestionDocCategories,
            bool inclusFilDiscussion,
            bool inclusNotificationApporteur,
            bool inclusNotificationClient,
            bool inclusArchivageMotifsRejet);

        /// <summary>
        /// Méthode d'obtention des GestionDocCategorie
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Liste de GestionDocCategorie d'une tarification</returns>
        List<GestionDocCategorie> DematerialisationObtenirGestionDocCategories(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération du fichier zippé contenant les justificatifs d'un dossier dématérialisé
        /// </summary>
        /// <param name="utilisateur"> Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant contenant l'ID de la tarification</param>
        /// <param name="filenameWanted">Nom du fichier de sortie</param>
        /// <returns>Justificatifs inclus dans un fichier zip encodé en base64</returns>
        string DematerialisationObtenirJustificatifs(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string filenameWanted);

        #endregion

        #region Editique

        /// <summary>
        /// Méthode de génération de l'accord financement destinée à l'agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="justificatifs">Justificatifs à aouter à l'accord financement destiné à l'agence</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerAccordFinancementAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<JustificatifAccordFinancement> justificatifs);

        /// <summary>
        /// Méthode de génération de l'accord financement multi agence destiné aux agences et à la société de gestion
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="justificatifs">Justificatif à ajouter à l'accord financement multi agences</param>
        /// <param name="destinataires">Destinataires de l'accord financement multi agences</param>
        void EditerAccordFinancementAgenceMultiDiffusion(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<JustificatifAccordFinancement> justificatifs, List<DestinataireAccord> destinataires);

        /// <summary>
        /// Méthode de génération de l'accord financement destinée à la concession
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerAccordFinancementConcession(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode d'édition du bon de commmande
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerBonDeCommande(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        ///  Méthode de génération du devis
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="dureeValidite">Information sur la durée de validité du devis</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerDevis(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, int dureeValidite);

        /// <summary>
        /// Méthode de génération des liasses de doc contractuels dans un zip (pour l'IHM "Fin de production")
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="estRectoVerso">flag pour indiquer que la liasse doit être recto/verso</param>
        /// <returns>GUID du zip</returns>
        string EditerDocumentsContractuels(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool estRectoVerso);

        /// <summary>
        /// Méthode de génération de la fiche de controle
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerFicheControle(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de génération de la fiche de décision
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerFicheDecision(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de génération de la fiche de traçabilité (Spécifique au profil administrateur)
        /// </summary>
        /// <param name="stream">flux du fichier à intégrer à l'E & D</param>
        /// <returns>GUID du fichier Pdf</returns>
        string EditerFicheTracabilite(Stream stream);

        /// <summary>
        /// Méthode d'edition de la liasse lasser livraison.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <param name="estRectoVerso">Flag indiquant qu'on doit générer une liasse recto-verso</param>
        /// <returns>un GUID</returns>
        string EditerLiasseLivraison(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool estRectoVerso);

        /// <summary>
        /// Méthode d'edition du mandat
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">tarif id</param>
        /// <returns>guid docid</returns>
        string EditerMandat(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode d'edition du PortePrix
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="optionsCode">Liste des options à afficher</param>
        /// <param name="tarifBOWrapper">Objet PortePrix</param>
        /// <returns>Identifiant du document edité</returns>
        string EditerPortePrix(Utilisateur utilisateur, List<string> optionsCode, TarifBOWrapper tarifBOWrapper);

        #endregion

        #region Messagerie
        /// <summary>
        /// Méthode de récupération d'un mail
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="emailId">Identifiant du mail</param>
        /// <returns>Le mail</returns>
        Email GestionMessagerieObtenirEmail(Utilisateur utilisateur, string emailId);

        /// <summary>
        /// Méthode pour retourner un EmailLight
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="emailId">Identifiant du mail</param>
        /// <returns>EmailLight</returns>
        EmailLight GestionMessagerieObtenirEmailLight(Utilisateur utilisateur, string emailId);
        #endregion

        #region Gestion Note

        /// <summary>
        /// Méthode GestionNoteSave
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="note">Métode GestionNoteSave</param>
        /// <returns>Note</returns>
        Note GestionNoteSave(Utilisateur utilisateur, Note note);

        #endregion

        #region Aide à la vente
        /// <summary>
        /// Méthode de récupération des données de la page Documents de la page Aide à la vente
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Retour la liste des données</returns>
        List<DocumentPribenia> GetDocumentsPribeniaTelechargeable(Utilisateur utilisateur);
        #endregion

        #region IMPRESSION

        /// <summary>
        /// Méthode de récupération de la liste des justificatifs pour un bon de commande ou un accord financement
        /// </summary>
        /// <param name="utilisateur">L'utilisateur connecté</param>
        /// <param name="tarifIdentifiant">L'identifiant de la tarification</param>
        /// <param name="culture">Valeur qui permet de savoir de quelle langue on veut les justificatifs</param>
        /// <returns>Retourne une liste de justificatifs</returns>
        List<JustificatifAccordFinancement> ImpressionFindJustificatifsAccordAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string culture);
        #endregion

        #region Invalidation SE
        /// <summary>
        /// Méthode d'invalidation de la signature électronique d'un dossier
        /// </summary>
        /// <param name="utilisateur">utilisateur connecté</param>
        /// <param name="idTarification">identifiant tarif</param>
        void InvaliderSE(Utilisateur utilisateur, long idTarification);
        #endregion        

        #region MONTAGE DOSSIER

        /// <summary>
        /// Méthode de contrôle de la tarification avant le transfert vers l'agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        void MontageDossierControlerAvantTransfertAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode permettant de controler les informations bancaires modifiées par l'utilisateur.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="listeCouplesIbanBic">Couples BIC et IBAN à contrôler</param>
        /// <param name="codeAppelant">Code appelant</param>
        /// <returns>Le résultat du contrôle des informations bancaires</returns>
        RetourControleDonneesBancaires MontageDossierDemandeControleDonneesBancaires(Utilisateur utilisateur, List<KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant);

        /// <summary>
        /// Méthode permettant d'obtenir les BICs depuis un IBAN.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="iban">IBAN duquel on veut récupérer les BICs</param>
        /// <param name="codeAppelant">Code de l'appelant (portail BO)</param>
        /// <returns>Liste des BICs</returns>
        IEnumerable<string> ObtenirBicDepuisIban(Utilisateur utilisateur, string iban, string codeAppelant);

        /// <summary>
        /// Méthode de démarrage du transfert de la tarification vers l'agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        void MontageDossierDemarreTransfertVersAgenceOneWay(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);
        /// <summary>
        /// Méthode d'obtention de la fisa rachat et éditionà partir d'un point de vente
        /// </summary>
        /// <param name="modeleCYSATIXCode">Modèle CYSATIX code</param>
        /// <param name="dureeFinancement">Durée du financement</param>
        /// <param name="kilometragePrevisionnel">Kilometrage prévisionnel</param>
        /// <param name="montantAccessoireHT">Montant ht des accessoires</param>
        /// <param name="montantOptionAchatHT">Montant de l'option achat HT</param>
        /// <param name="societeGestionCode">Code Sg</param>
        /// <param name="dateTarification">Date de tarification</param>
        /// <param name="tauxRemise">Taux de remise</param>
        /// <returns>Résultat cotation</returns>
        ReponseCotation MontageDossierEstimerEngagementReprise(
            string modeleCYSATIXCode,
            int dureeFinancement,
            double kilometragePrevisionnel,
            double montantAccessoireHT,
            double montantOptionAchatHT,
            string societeGestionCode,
            DateTime dateTarification,
            double tauxRemise);

        /// <summary>
        /// Methode d'obtention de l'engagement de reprise
        /// </summary>
        /// <param name="cotationDonneesEntrees">cotationDonneesEntrees.</param>
        /// <returns><see cref="ReponseCotation"/>.</returns>
        ReponseCotation MontageDossierEstimerEngagementReprisePrevar(CotationDonneesEntrees cotationDonneesEntrees);

        /// <summary>
        /// Méthode de récupération des information de la tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Infos de la tarification</returns>
        TarifBOWrapper MontageDossierGetChargementTarifBO(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération des information de la tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Infos de la tarification</returns>
        TarifBOWrapper MontageDossierGetChargementTarifBODupliquee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération des information de la tarification pour bon de commande
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Infos de la tarification en probaton définitive</returns>
        TarifBOWrapper MontageDossierGetChargementTarifBOPourBonCommande(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération de vendeurs EKIP en passant le code d'une concession
        /// </summary>
        /// <param name="codeConcession">Identifiant de la concession</param>
        /// <returns>Liste de vendeurEKIP</returns>
        List<VendeurEKIP> MontageDossierGetListVendeursEKIPByCodeConcession(string codeConcession);

        /// <summary>
        /// Méthode de récupération de la liste des politiques de prestation
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Liste de politiques de prestation</returns>
        List<PolitiquePrestation> MontageDossierGetPolitiquePrestation(Utilisateur utilisateur);

        /// <summary>
        /// Méthode de récupération de la liste des politiques de prestation
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="marcheCode">Marché Code</param>
        /// <param name="tiersCode">TiersCode</param>
        /// <returns>Liste des politiques de prestation</returns>
        List<PolitiquePrestation> MontageDossierGetPolitiquePrestation(Utilisateur utilisateur, string marcheCode, string tiersCode);

        /// <summary>
        /// Méthode de récupération de la liste des politiques de prix
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="marcheCode">Code marché</param>
        /// <param name="tiersCode">Code tiers</param>
        /// <returns>Liste des politiques de prix</returns>
        List<PolitiquePrix> MontageDossierGetPolitiquePrix(Utilisateur utilisateur, string marcheCode, string tiersCode);

        /// <summary>
        /// Méthode de récupération de la liste des politiques de prix
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Liste des politiques de prix</returns>
        List<PolitiquePrix> MontageDossierGetPolitiquePrix(Utilisateur utilisateur);

        /// <summary>
        /// Méthode de verification que la tarification est possible pour le transfert en mode agence et la société de gestion concernées
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>Code de réponse (0 si Ok)</returns>
        RetourPreconisation MontageDossierGetTransfertVersAgenceStatut(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération de l'Url de la FicheProduit de la Prestation Commerciale
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="prestationCommercialeCode">Code de la prestation commerciale</param>
        /// <param name="societeGestionCode">Code de la société gestionnaire</param>
        /// <param name="marcheCode">Code du type de marché</param>
        /// <param name="etatBienCode">Code de l'état du bien</param>
        /// <param name="marqueCode">Code de la marque</param>
        /// <returns>URl de la Fiche Produit de la Prestation Commerciale</returns>
        string MontageDossierGetUrlFicheProduitPrestationCommerciale(Utilisateur utilisateur, string prestationCommercialeCode, string societeGestionCode, string marcheCode, string etatBienCode, string marqueCode);

        /// <summary>
        /// Méthode de controle de la nécessité de remplir un questionnaire de santé
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="demande">Demande d'information au sujet de la nécessité de remplir un questionnaire de santé</param>
        /// <returns>Réponse à propos de la nécessité de remplir un questionnaire de santé</returns>
        ResultatNecessiteQuestionnaireSante MontageDossierNeccesiteQuestionnaireSante(Utilisateur utilisateur, DemandeNecessiteQuestionnaireSante demande);

        /// <summary>
        /// Méthode permettant de générer le flux xml à destination de Reporting FM pour l'affaire en paramètre
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant tarification</param>
        void MontageDossierReportingFMGenereFluxXml(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de sauvegarde de la tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifBOWrapper">Wrapper du tarif</param>
        /// <returns>Wrapper du tarif</returns>
        TarifBOWrapper MontageDossierSauvegardeTarification(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper);

        /// <summary>
        /// Méthode de récupération des informations liées à un service gestionnaire
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="codeSocieteGestion">Code de la société de gestion</param>
        /// <param name="codeCanalOrigine">Code du canal d'origine</param>
        /// <param name="apporteur">Apporteur</param>
        /// <returns>Informations liées à un service gestionnaire</returns>
        ServiceGestionnaire MontageDossierGetServiceGestionnaire(Utilisateur utilisateur, string codeSocieteGestion, string codeCanalOrigine, Concession apporteur);
        #endregion

        #region Portefeuille

        #region Tarification etat projeté/livré flotte

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="listCodeService">Liste des codes services selectionnés</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarification(
            Utilisateur utilisateur, 
            string statut, 
            string contractant, 
            string codeConcession, 
            DateTime? dateDebutTarification, 
            DateTime? dateFinTarification, 
            string tarificationId, 
            List<string> listCodeService, 
            string orderProperty, 
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="lstCodeService">Liste des codes services</param>
        /// <param name="codeGroupe">code du groupe de l'utilisateur connecté</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationAcceptationDRIS(
            Utilisateur utilisateur,
            string statut,
            string contractant,
            string siren,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            List<string> lstCodeService,
            string codeGroupe,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">ID tarification</param>
        /// <param name="count">Nombre d'éléments (pour la pagination)</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="listCodeService">Liste des codes services selectionnés</param>
        /// <param name="codeGroupe">code du groupe de l'utilisateur connecté</param>
        /// <param name="idProjet">ID projet</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <param name="page">Page courante</param>
        /// <param name="pageSize">Nombre d'éléments par page</param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationByTarification(
            Utilisateur utilisateur,
            string idTarification,
            out long count,
            string statut = "",
            string contractant = "",
            string siren = "",
            string codeConcession = "",
            DateTime? dateDebutTarification = default(DateTime?),
            DateTime? dateFinTarification = default(DateTime?),
            List<string> listCodeService = null,
            string codeGroupe = "",
            string idProjet = "",
            string orderProperty = "",
            bool orderAsc = true,
            int page = -1,
            int pageSize = 0);

        /// <summary>
        /// Récupérer les tarifications pour la concession de l'agence.
        /// </summary>
        /// <param name="utilisateur">Informations de l'utilisateur.</param>
        /// <param name="identifiantList">Liste d'identifiants.</param>
        /// <returns>Une liste d'object Tarif.<see cref="TarifList"/></returns>
        List<TarifList> PortefeuilleAgenceRecentGetTarifListByIdentifiant(Utilisateur utilisateur, List<string> identifiantList);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="idTarification">Identifiant du dossier (Tarification)</param>
        /// <param name="listCodeService">Liste des codes services selectionnés</param>
        /// <param name="codeGroupe">Code du group</param>
        /// <param name="idProjet">ID projet</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <param name="page">Page courante</param>
        /// <param name="pageSize">Nombre d'élements par page</param>
        /// <param name="count">Retourne le nombre d'éléments total</param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationEnCoursByProjet(
            Utilisateur utilisateur,
            string statut,
            string contractant,
            string siren,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string idTarification,
            List<string> listCodeService,
            string codeGroupe,
            string idProjet,
            string orderProperty,
            bool orderAsc,
            int page,
            int pageSize,
            out long count);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="lstCodeService">Liste des codes services selectionnés</param>
        /// <param name="codeGroupe">Code d'un groupe</param>
        /// <param name="provenanceCodesInclus">CodesProvenance à inclure</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationEnEtude(
            Utilisateur utilisateur,
            string statut,
            string contractant,
            string siren,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            List<string> lstCodeService,
            string codeGroupe,
            List<string> provenanceCodesInclus,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="idTarification">ID tarification</param>
        /// <param name="listCodeService">Liste des codes services</param>
        /// <param name="codeGroupe">code du groupe de l'utilisateur connecté</param>
        /// <param name="idProjet">ID projet</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <param name="page">Page courante</param>
        /// <param name="pageSize">Nombre d'éléments par page</param>
        /// <param name="count">Nombre d'éléments total</param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationEnEtudeByProjet(
            Utilisateur utilisateur,
            string statut,
            string contractant,
            string siren,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string idTarification,
            List<string> listCodeService,
            string codeGroupe,
            string idProjet,
            string orderProperty,
            bool orderAsc,
            int page,
            int pageSize,
            out long count);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <param name="siren">SIREN</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="gestionnaireCode">Code du gestionnaire</param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationEnMontage(
            Utilisateur utilisateur,
            string contractant,
            string siren,
            string codeConcession,
            string gestionnaireCode,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="statut">Statut numérique</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="siren">Siren contractant</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="listCodeService">Liste des codes services selectionnés</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationSiren(
            Utilisateur utilisateur,
            string statut,
            string contractant,
            string siren,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            List<string> listCodeService,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="codeConcession">Code de la concession</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="listCodeService">Liste des codes services selectionnés</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationTransferee(
            Utilisateur utilisateur,
            string codeConcession,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            List<string> listCodeService,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        ///  Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="page">Page courante pour la pagination.</param>
        /// <param name="pageSize">Taille de la page.</param>
        /// <param name="orderProperty">Propriété pour le tri.</param>
        /// <param name="orderAsc">Ordre ascendant ou descendant.</param>
        /// <param name="listCodeService">Liste des services sélectionnés.</param>
        /// <param name="count">Compte total des éléments.</param>
        /// <returns>Liste des projets.</returns>
        List<TarifList> PorteFeuilleAgenceGetListTarificationTransfertAutomatiquePrevu(
            Utilisateur utilisateur,
            List<string> listCodeService,
            string orderProperty,
            bool orderAsc,
            int page,
            int pageSize,
            out long count);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="affaireIntegreeParWeb">Flag pour savoir si l'affaire est intégrée via le service web</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleConcessionGetListTarificationEnCours(
            Utilisateur utilisateur,
            string contractant,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            bool? affaireIntegreeParWeb,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="affaireIntegreeParWeb">Flag pour savoir si l'affaire est intégrée via le service web</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleConcessionGetListTarificationTransferee(
            Utilisateur utilisateur,
            string contractant,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            bool? affaireIntegreeParWeb,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode d'édition de devis PFP 
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="listeTarif">Liste des identifiants des tarifications</param>
        /// <param name="justificatifDemande">Justificatif demandé</param>
        /// <param name="envoiPdf">Eenvoi PDF</param>
        /// <param name="destinataires"> envoyé aux destinataires</param>
        /// <param name="justificatifCautionDemande">Justificatif volet B</param>
        /// <param name="corpsMail">corpsMail</param>
        /// <returns>Liste des documentes élaborés</returns>
        string PorteFeuilleEditerDevisPFP(Utilisateur utilisateur, List<long> listeTarif, string justificatifDemande, bool envoiPdf, List<string> destinataires, bool justificatifCautionDemande, string corpsMail);

        /// <summary>
        /// Méthode d'enregistrement des informations bancaires de la tarification
       /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarif">ID de la tarification</param>
        /// <param name="codeBIC">Code BIC</param>
        /// <param name="iban">iban</param>
        /// <returns>true/false</returns>
        bool PorteFeuilleEnregistrerInformationsBancaires(Utilisateur utilisateur, long idTarif, string codeBIC, string iban);

        /// <summary>
        /// Méthode d'édition de devis PFP
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiants">Identifiant de la tarification</param>
        void PorteFeuilleEnvoyerDevis(Utilisateur utilisateur, List<TarifIdentifiant> tarifIdentifiants);

        /// <summary>
        /// Méthode d'envoi d'une notification mail
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="listAdresse">Adresses de destination</param>
        /// <param name="sujetMail">Sujet</param>
        /// <param name="corpsMail">Corps</param>
        /// <param name="evenementHisto">Evenement Histo</param>
        void PorteFeuilleEnvoyerNotificationEvenement(Utilisateur utilisateur, List<string> listAdresse, string sujetMail, string corpsMail, EvenementHisto evenementHisto);

        /// <summary>
        /// Méthode d'ajout d'un événement dans l'historique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Tarification Identifiant</param>
        /// <param name="evenementCode">Code de l'événement</param>
        /// <param name="evenementDate">Date de l'événement</param>
        /// <param name="aEteEnvoyeParMail">Indique si l'événement a été envoyé par mail</param>
        /// <returns>l'élément ajouté</returns>
        EvenementHisto PorteFeuilleEvenementHistoAjouter(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string evenementCode, DateTime evenementDate, string aEteEnvoyeParMail);

        /// <summary>
        /// Méthode d'ajout d'un event dans l'historique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiants des tarifications</param>
        /// <param name="evenementCode">Code de l'événement</param>
        /// <param name="evenementDate">Date de l'événement</param>
        /// <param name="aEteEnvoyeParMail">Indique si l'événement a été envoyé par mail</param>
        /// <returns>List des event d'histo</returns>
        List<EvenementHisto> PorteFeuilleEvenementHistoAjouter(Utilisateur utilisateur, List<TarifIdentifiant> tarifIdentifiant, string evenementCode, DateTime evenementDate, string aEteEnvoyeParMail);

        /// <summary>
        /// Méthode de récupération des événements de l'historique d'une tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur Connecté</param>
        /// <param name="tarifId">ID de tarif</param>
        /// <returns>List des evenementHisto</returns>
        List<EvenementHisto> EvenementHistoFindAll(Utilisateur utilisateur, long tarifId);

        /// <summary>
        /// Méthode de suppression d'un événement dans l'historique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="evenementHistoId">Evenement à supprimer</param>
        void PorteFeuilleEvenementHistoSupprimer(Utilisateur utilisateur, string evenementHistoId);

        /// <summary>
        /// Méthode de récupérer les informations des projets liés à un ou plusieurs Siren
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="dateDebutTarification">Date de début de contractualisation</param>
        /// <param name="dateFinTarification">Date de fin de contractualisation</param>
        /// <param name="concessionCode">Code concession</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="gestionnaireCode">Code gestionnaire</param>
        /// <param name="lstCodeService">Liste des codes service</param>
        /// <param name="affaireIntegreeParWeb">Flag qui indique si l'affaire est intégrée par web service ou non</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleExterneMultiSiteGetListTarificationEnCours(
            Utilisateur utilisateur,
            string contractant,
            string concessionCode,
            string gestionnaireCode,
            List<string> lstCodeService,
            bool? affaireIntegreeParWeb,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode permettant de récupérer les informations des projets liés à un ou plusieurs SIRENs
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <param name="concessionCode">Code concession</param>
        /// <param name="tarificationId">Identifiant du dossier (Tarification)</param>
        /// <param name="dateDebutTarification">Début tarification</param>
        /// <param name="dateFinTarification">Fin tarification </param>
        /// <param name="gestionnaireCode">Code gestionnaire</param>
        /// <param name="lstCodeService">Liste des codes service</param>
        /// <param name="affaireIntegreeParWeb">Flag qui indique si l'affaire est intégrée par web service ou non</param>
        /// <param name="orderProperty">Propriété ou s'effectue le trie</param>
        /// <param name="orderAsc">Trie asc ou désc  </param>
        /// <returns>Liste des projets</returns>
        List<TarifList> PorteFeuilleExterneMultiSiteGetListTarificationTransferee(
            Utilisateur utilisateur,
            string contractant,
            string concessionCode,
            string gestionnaireCode,
            List<string> lstCodeService,
            bool? affaireIntegreeParWeb,
            DateTime? dateDebutTarification,
            DateTime? dateFinTarification,
            string tarificationId,
            string orderProperty,
            bool orderAsc);

        /// <summary>
        /// Méthode de recupération de l'ensemble des codes status du tarif venant de l'api BPM
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant Tarification</param>
        /// <returns>Liste des codes status du tarif</returns>
        List<StatutHisto> PorteFeuilleFindAllStatutHistoByIdTarif(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération des ActionsPossibles
        /// </summary>
        ///  <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de la tarification</param>
        /// <returns>Les actions possibles</returns>
        ActionsPossibles PorteFeuilleGetActionsPossibles(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Methode permettant d'obtenir un fournisseur
        /// </summary>
        /// <param name="fournisseurCode">Code du fournisseur (siren ou affaire ekip)</param>
        /// <returns>Fournisseur</returns>
        Fournisseur PortefeuilleGetFournisseur(string fournisseurCode);

        /// <summary>
        ///  Méthode de recupration des Notes liés à un idProjet
        /// </summary>
        ///  <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idProjet">id du Projet</param>
        /// <returns>Liste des notes</returns>
        List<Note> PorteFeuilleGetNotesProjetByIdProjet(Utilisateur utilisateur, long idProjet);

        /// <summary>
        /// Méthode d'initialisation de récupération du mandat à l'état annulé pour une deuxième chance de signature du mandat
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">L'id de la tarification</param>
        void PorteFeuilleMandatAnnulerDernierMandat(Utilisateur utilisateur, long idTarification);

        /// <summary>
        /// Méthode de mise à jour de la date de signature du mandat pour l'affaire
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant de la tarification</param>
        /// <param name="dateSignature">Date saisie de signature</param>
        void PorteFeuilleMandatSignerMandat(Utilisateur utilisateur, long idTarification, DateTime dateSignature);

        /// <summary>
        /// Méthode de modification du gestionnaire EKIP d'une tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="listTarificationId">Liste des identifiants des tarifications</param>
        /// <param name="loginNouveauGestionnaire">Identifiant EKIP du nouveau gestionnaire</param>
        void PorteFeuilleModifierGestionnaire(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string loginNouveauGestionnaire);

        /// <summary>
        /// Méthode de modification du service gestion EKIP d'une tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="listTarificationId">Liste des identifiants des tarifications</param>
        /// <param name="serviceCode">Code du nouveau service de gestion</param>
        void PorteFeuilleModifierServiceGestion(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string serviceCode);

        /// <summary>
        /// Méthode de passage de la tarification à l'état sans suite
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de la tarification</param>
        void PorteFeuillePasserSansSuite(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de modification de l'état projeté à l'état étude
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de la tarification</param>
        void PorteFeuilleReactiver(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération de l'antériorité liée à un tiers gestionnaire
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="contractant">Contractant</param>
        /// <returns>Liste des informations des projets liés à l'antériorité</returns>
        List<TarifList> PorteFeuilleRechercherAnterioriteTiersGestionnaire(Utilisateur utilisateur, string contractant);

        /// <summary>
        /// Méthode de récupérer la liste des utilisateurs en fonction du filtre renseigné
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="criteresRecherche">Critères de recherche</param>
        /// <returns>Liste des utilisateurs qui correspondent au filtre</returns>
        UtilisateurRechercheResultat PorteFeuilleRechercherUtilisateur(Utilisateur utilisateur, UtilisateurRechercheCritere criteresRecherche);

        Note PorteFeuilleSaveNote(Utilisateur utilisateur, Note note);

        /// <summary>
        /// Déverrouillage d'une tarification
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarif">Identifiant de la tarification</param>
        /// <param name="tarifEnCoursDeModif">Savoir si elle est en cours de modif ou pas</param>
        /// <returns>La valeur du flag</returns>
        bool PorteFeuilleTarificationEnCoursDeModif(Utilisateur utilisateur, long idTarif, bool tarifEnCoursDeModif);

        #endregion

        #region Portefeuille (Dossiers enregistrés / Contacts)

        #endregion

        #region Portefeuille EKIP (Pour evier .Net Core page 9)

        /// <summary>
        /// Méthode de récupération des dates de dernière modification des tarifications
        /// </summary>
        /// <param name="tarifIdList">Liste des ID de tarification</param>
        /// <returns>Date de dernière modification par ID de tarification</returns>
        Dictionary<long, DateTime> PortefeuilleRecentGetTarifLastModifDateTime(List<long> tarifIdList);

        #endregion

        #region Référentiels

        /// <summary>
        /// Méthode de récupération des valeurs référentielles pour la banque depuis son code et le code guichet
        /// </summary>
        /// <param name="codeBanque">Code banqaue</param>
        /// <param name="codeGuichet">Code guichet</param>
        /// <returns>retourne la banque courante</returns>
        Pribenia.Telefi.Bo.Tiers.Banque ReferentielFindBanque(string codeBanque, string codeGuichet);

        /// <summary>
        /// Méthode de récupération des valeurs référentielles pour le BIC depuis son code
        /// </summary>
        /// <param name="code">Code du bic</param>
        /// <returns>Retournes le bic depuis le code</returns>
        BIC ReferentielFindBIC(string code);

        /// <summary>
        /// Méthode de récupération des valeurs référentielles pour le BIC depuis son code
        /// </summary>
        /// <param name="codeBanque">Code Banque</param>
        /// <returns>Retournes le bic depuis un code banque</returns>
        BIC ReferentielFindBicFromCodeBanque(string codeBanque);

        /// <summary>
        /// Méthode de récupération de la liste des agences
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des agences</returns>
        List<Agence> ReferentielGetAllAgence(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des BIC appartenant à une banque courante
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des BIC appartenant à une banque courante</returns>
        List<BIC> ReferentielGetAllBanquesCourantes(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des campagnes
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste de campagnes</returns>
        List<Campagne> ReferentielGetAllCampagne(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des canaux
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des canaux</returns>
        List<Canal> ReferentielGetAllCanal(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des catégories d'affaire
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des catégories d'affaires</returns>
        List<CategorieAffaire> ReferentielGetAllCategorieAffaire(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des civilité valables
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des civilités</returns>
        List<Civilite> ReferentielGetAllCivilite(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des codes APE
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des codes APE</returns>
        List<CodeApe> ReferentielGetAllCodeAPE(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des codes banques
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des codes banque</returns>
        List<CodeBanque> ReferentielGetAllCodeBanque(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des contrats de travail
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des contrats de travail</returns>
        List<ContratTravail> ReferentielGetAllContratTravail(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupérationd e la liste des culture
        /// </summary>
        /// <returns>retourne la liste des cultures</returns>
        List<CultureInfo> ReferentielGetAllCultureInfo();

        /// <summary>
        /// Méthode de récupératio nde la liste des dépréciations marché
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des dépréciations marché</returns>
        List<DepreciationMarche> ReferentielGetAllDepreciationMarche(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des dépréciations marché/marque
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des dépréciations marché/marque</returns>
        List<DepreciationMarcheMarque> ReferentielGetAllDepreciationMarcheMarque(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des descriptifs de campagne
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des descriptifs de campagne</returns>
        List<DescriptifCampagne> ReferentielGetAllDescriptifCampagne(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des écotaxes
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des écotaxes</returns>
        [Obsolete]
        List<EcoTaxe> ReferentielGetAllEcoTaxe(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des énergies
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des énergies</returns>
        List<Energie> ReferentielGetAllEnergie(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des erreurs
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des erreurs</returns>
        List<Erreur> ReferentielGetAllErreur(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des état-biens
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des état-biens</returns>
        List<EtatBien> ReferentielGetAllEtatBien(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des évenements
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des évenements</returns>
        List<Evenement> ReferentielGetAllEvenement(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des exceptions LA11 sans entretien
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des exceptions LA11 sans entretien</returns>
        List<ExceptionLA11SansEntretien> ReferentielGetAllExceptionLA11SansEntretien(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des extranet
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des extranets</returns>
        List<Extranet> ReferentielGetAllExtranet(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la lsite des formes juridiques
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des formes juridiques</returns>
        List<FormeJuridique> ReferentielGetAllFormeJuridique(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des frais de gage
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des frais de gages</returns>
        List<FraisGage> ReferentielGetAllFraisGage(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des gammes
        /// </summary>
        /// <param name="critereRecherche">Critère de recherche</param>
        /// <returns>retourne la liste des gammes</returns>
        List<Gamme> ReferentielGetAllGamme(CritereRechercheMgm critereRecherche);

        /// <summary>
        /// Méthode de récupération de la liste des gammes
        /// </summary>
        /// <param name="marqueCode">Code de la marque</param>
        /// <returns>retourne la liste des gammes</returns>
        List<Gamme> ReferentielGetAllGamme(string marqueCode);

        /// <summary>
        /// Méthode de récupération de la liste des GestionDocReferentielCategorie
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des GestionDocReferentielCategorie</returns>
        List<GestionDocReferentielCategorie> ReferentielGetAllGestionDocCategorie(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des GestionDocReferentielPiece
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des GestionDocReferentielPiece</returns>
        List<GestionDocReferentielPiece> ReferentielGetAllGestionDocPiece(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des groupes
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des groupes</returns>
        List<Groupe> ReferentielGetAllGroupe(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des langues
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des langues</returns>
        List<CodeLibelle> ReferentielGetAllLangue(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des marchés
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des marchés</returns>
        List<Marche> ReferentielGetAllMarche(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des marques
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <param name="critereRecherche">Critère de recherche</param>
        /// <returns>retourne la liste des marques</returns>
        List<Marque> ReferentielGetAllMarque(CultureInfo cultureInfo, CritereRechercheMgm critereRecherche);

        /// <summary>
        /// Méthode de récupération de la liste des marques commerciales
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des marques commerciales</returns>
        List<MarqueCommerciale> ReferentielGetAllMarqueCommerciale(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des marques réglées
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des marques réglées</returns>
        List<MarqueCommercialeRegle> ReferentielGetAllMarqueCommercialeRegle(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des modèles
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <param name="marqueCode">Marque code</param>
        /// <param name="gammeCode">Gamme code</param>
        /// <returns>retourne la liste des modèles</returns>
        List<Modele> ReferentielGetAllModele(CultureInfo cultureInfo, string marqueCode, string gammeCode);

        /// <summary>
        /// Méthode de récupération de la liste des modèles depuis les critères disponibles
        /// </summary>
        /// <param name="critereRecherche">Critères de recherche</param>
        /// <returns>retourne la liste des modèles</returns>
        List<Modele> ReferentielGetAllModele(CritereRechercheMgm critereRecherche);

        /// <summary>
        /// Méthode de récupération de la liste des motifs QS
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des motifs QS</returns>
        List<MotifQS> ReferentielGetAllMotifQS(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des natures
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des natures</returns>
        List<Nature> ReferentielGetAllNature(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des origines
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des origines</returns>
        List<Origine> ReferentielGetAllOrigine(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des packs de prestations commerciales
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des packs de prestations commerciales</returns>
        List<PackPrestationsCommerciales> ReferentielGetAllPackPrestationsCommerciale(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des paramètres
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des paramètres</returns>
        List<Parametre> ReferentielGetAllParametre(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des pays
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des pays</returns>
        List<Pays> ReferentielGetAllPays(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des périodicités
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des périodicités</returns>
        List<Periodicite> ReferentielGetAllPeriodicite(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des produits commerciaux
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des produits commerciaux</returns>
        List<ProduitCommercial> ReferentielGetAllProduitCommercial(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des produits de financement
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des produits de financement</returns>
        List<ProduitFinancement> ReferentielGetAllProduitFinancement(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des produits fnanciers
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des produits financiers</returns>
        List<ProduitFinancier> ReferentielGetAllProduitFinancier(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des origines d'apport
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des origines d'apport</returns>
        List<OrigineApport> RecupererOrigineApport(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des professions
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des professions</returns>
        List<Profession> ReferentielGetAllProfession(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des quantiemes
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des quantiemes</returns>
        List<Quantieme> ReferentielGetAllQuantieme(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des réseaux
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des réseaux</returns>
        List<Reseau> ReferentielGetAllReseau(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des secteurs
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des secteurs</returns>
        List<Secteur> ReferentielGetAllSecteur(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des segments
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des segments</returns>
        List<Segment> ReferentielGetAllSegment(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des seuils taux VR
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des seuils taux VR</returns>
        List<SeuilTauxVR> ReferentielGetAllSeuilTauxVR(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des services
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des services</returns>
        List<CodeLibelle> ReferentielGetAllService(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des situations familiales
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des situations familiales</returns>
        List<SituationFamiliale> ReferentielGetAllSituationFamiliale(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupératio nde la liste des situations immo
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des situations immos</returns>
        List<SituationImmo> ReferentielGetAllSituationImmo(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des sociétés de gestions
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des sociétés de gestions</returns>
        List<SocieteGestion> ReferentielGetAllSocieteGestion(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des statuts
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des statuts</returns>
        List<Statut> ReferentielGetAllStatut(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des statuts mandat
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des statuts mandat</returns>
        List<StatutMandat> ReferentielGetAllStatutMandat(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des structures financières
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des structures financières</returns>
        List<TypeStructure> ReferentielGetAllStructureFinanciere(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des TauxMarche
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>Liste des TauxMarche</returns>
        List<TauxMarche> ReferentielGetAllTauxMarche(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des taxes
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des taxes</returns>
        List<Taxe> ReferentielGetAllTaxe(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des tranches d'age marché
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des tranches d'age marché</returns>
        List<TrancheAgeMarche> ReferentielGetAllTrancheAgePrestationADP(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de charges
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de charges</returns>
        List<TypeCharge> ReferentielGetAllTypeCharge(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de contractants
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de contractants</returns>
        List<TypeContractant> ReferentielGetAllTypeContractant(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types d'engagement de reprise
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types d'engagement de reprise</returns>
        List<TypeEngagementReprise> ReferentielGetAllTypeEngagementReprise(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types d'enquête
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types d'enquête</returns>
        List<CodificationDecision> ReferentielGetAllTypeEnquete(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de Financement
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de Financement</returns>
        List<TypeFinancement> ReferentielGetAllTypeFinancement(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de forçage
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de forçage</returns>
        List<CodificationDecision> ReferentielGetAllTypeForcage(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de refus
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de refus</returns>
        List<CodificationDecision> ReferentielGetAllTypeRefus(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de relation entre tiers
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de relation entre tiers</returns>
        List<TypeRelationTiers> ReferentielGetAllTypeRelationTiers(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de sans suite
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de sans suite</returns>
        List<CodificationDecision> ReferentielGetAllTypeSansSuite(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types de tarification
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types de tarification</returns>
        List<TypeTarification> ReferentielGetAllTypeTarification(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des types d'usage de bien
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des types d'usage de bien</returns>
        List<TypeUsageBien> ReferentielGetAllTypeUsageBien(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des villes
        /// </summary>
        /// <param name="villeLibelleOuCodePostal">Libellé ou code postal de la ville</param>
        /// <param name="estVilleNaissance">Indique si la ville est une ville de naissance</param>
        /// <returns>retourne la liste des villes</returns>
        List<Ville> ReferentielGetAllVille(string villeLibelleOuCodePostal, bool estVilleNaissance);

        /// <summary>
        /// Méthode de récupération de la liste des villes RCS
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des villes RCS</returns>
        List<VilleRCS> ReferentielGetAllVilleRCS(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des sources des BE
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des sources des BE</returns>
        List<BeneficiaireEffectifSource> ReferentielGetAllSourceBe(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la liste des statuts des BE
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <returns>retourne la liste des statuts des BE</returns>
        List<BeneficiaireEffectifStatut> ReferentielGetAllStatutBe(CultureInfo cultureInfo);

        /// <summary>
        /// Méthode de récupération de la garantie constructeur depuis un code marque et un code marché
        /// </summary>
        /// <param name="marqueCode">Code de la marque</param>
        /// <param name="marcheCode">Code du marché</param>
        /// <returns>retourne la garantie constructeur recherchée</returns>
        int ReferentielGetGarantieConstructeur(string marqueCode, string marcheCode);

        /// <summary>
        /// Méthode de récupération d'un modèle à partir de ses critères de recherche
        /// </summary>
        /// <param name="modeleCode">Code du modèle</param>
        /// <returns>retourne le modèle recherché</returns>
        Modele ReferentielGetModele(int modeleCode);

        /// <summary>
        /// Méthode de récupération du détail du modèle (CodePostal et Date de prochain contrôle technique)
        /// </summary>
        /// <param name="modeleCode">Code du modèle</param>
        /// <returns>retourne le détail du modèle</returns>
        Modele ReferentielGetModeleDetail(int modeleCode);

        /// <summary>
        /// Méthode de récupération de la prime à la casse depuis une date
        /// </summary>
        /// <param name="dateMontage">Date de montage</param>
        /// <returns>retourne la prime à la casse recherchée</returns>
        [Obsolete]
        EcoTaxe ReferentielGetPrimeCasse(DateTime dateMontage);

        /// <summary>
        /// Méthode de récupération de la ville depuis son code postal et code insee
        /// </summary>
        /// <param name="codePostal">Code postal de la ville</param>
        /// <param name="codeInsee">Code INSEE de la ville</param>
        /// <param name="ville">Libellé de la ville</param>
        /// <returns>retourne la ville recherchée</returns>
        Ville ReferentielGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville);

        /// <summary>
        /// Méthode de rafraichissement des dates de mise à jour des référentiels        
        /// </summary>
        /// <returns>Vrai/Faux</returns>
        bool ReferentielRafraichisDatesMiseAJourReferentiels();

        /// <summary>
        /// Recupere une liste des BE dont le statut est valide ou a definir lorsque source est Ekip
        /// </summary>
        /// <param name="utilisateur">Informations de l'utilisateur.</param>
        /// <param name="idTarif">Id du tarif.</param>
        /// <returns>Une liste d'objet <see cref="BeneficiaireEffectifRetourConsolidation"/>.</returns>
        BeneficiaireEffectifRetourConsolidation ConsoliderBeneficiaireEffectifDecision(Utilisateur utilisateur, long idTarif);

        /// <summary>
        /// Détermine l'API de production doit être calculé.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté.</param>
        /// <param name="codeApporteur">Le code de l'apporteur (agence).</param>
        /// <param name="estVehiculeNeuf">Indique si le véhicule est neuf ou non.</param>
        /// <param name="codeMarque">Le code de la marque.</param>
        /// <returns>Retourne L'API de production doit être calculé.<see cref="AffectationApi"/>.</returns>
        AffectationApi DeterminerAffectationProductionApi(Utilisateur utilisateur, string codeApporteur, bool estVehiculeNeuf, string codeMarque);

        /// <summary>
        /// Calculer l'affectation de production.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté.</param>
        /// <param name="codeApporteur">Le code de l'apporteur (agence).</param>
        /// <param name="codeMarque">Le code de la marque.</param>
        /// <param name="qualiteBien">Qualité du bien.</param>
        /// <returns>L'affectation de production.<see cref="CalculerAffectationProductionResponse"/></returns>
        CalculerAffectationProductionResponse CalculerAffectationProduction(Utilisateur utilisateur, string codeApporteur, string codeMarque, string qualiteBien);

        /// <summary>
        /// Méthode de sauvegarde des logs de calul d'affectation de production
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="affectationApiLog">Logs d'affectation API</param>
        void SauvegarderLogsCalculAffectationProduction(Utilisateur utilisateur, AffectationApiLog affectationApiLog);
        #endregion

        #region UTILITAIRE

        /// <summary>
        /// Méthode de récupération de l'URL vivacontact
        /// </summary>
        /// <param name="utilisateur">Utilisateur Connecté</param>
        /// <param name="returnUrl">URL de retour du site VIVA contact</param>
        /// <returns>URL vivacontact</returns>
        string ObtenirUrlVivaContact(Utilisateur utilisateur, string returnUrl);

        #endregion

        #region Signature électronique

        /// <summary>
        /// Méthode d'activation de l'offre électronique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        void SignatureElectroniqueAssureAccesAffairePourOffreElectronique(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode d'archivage des pièces d'identité du client dans la base TELEFI 
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant de la tarification</param>
        /// <param name="codeTiers">Code du tiers</param>
        /// <param name="contenu">Contenu</param>
        void SignatureElectroniqueEnregistrerPieceIdentite(Utilisateur utilisateur, long idTarification, int codeTiers, byte[] contenu);

        /// <summary>
        /// Méthode de vérification de l'existence d'une signature terminée
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>vrai s'il existe une signature terminée</returns>
        bool SignatureElectroniqueExisteSignatureTerminee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de vérification que la signature électronique en cours est terminée
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant du tarif</param>
        /// <returns>vrai si la dernière signature électronique est terminée.</returns>
        bool SignatureElectroniqueEnCoursEstTerminee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de récupération de l'offre électronique papier
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant du tarif</param>
        /// <returns>Guid du DocId</returns>
        string SignatureElectroniqueGetOffreElectroniquePapier(Utilisateur utilisateur, long idTarification);

        /// <summary>
        /// Méthode de vérfication si la pièce d'identité est requise pour le contrat de l'affaire
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant de la tarification</param>
        /// <param name="codeTiers">Code du tiers</param>
        /// <returns>Vrai ou Faux</returns>
        bool SignatureElectroniquePieceIdentiteRequise(Utilisateur utilisateur, long idTarification, int codeTiers);

        /// <summary>
        /// Méthode d'envoi du mail d'accès à la signature du support durable
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant du tarif</param>
        /// <param name="typeParcoursSignatureElectronique">Type du parcours de la signature électronique</param>
        /// <param name="mailDestinataires">Adresses mails des destinataires</param>
        void SignatureElectroniqueEnvoyerMailAcces(Utilisateur utilisateur, long idTarification, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique, List<string> mailDestinataires);

        /// <summary>
        /// /// Méthode d'envoi du mail d'accès à la signature du support durable
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant du tarif</param>
        [Obsolete("A débrancher a la suppression du site SE côté telefi")]
        void SignatureElectroniqueEnvoyerMailAcces(Utilisateur utilisateur, long idTarification);

        /// <summary>
        /// Méthode d'enregistrement d'une réponse support durable
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant du tarif</param>
        ///  <param name="reponseSupportDurable">Classe des reponses des SD</param>
        void SignatureElectroniqueEnregistreSupportDurable(Utilisateur utilisateur, long idTarification, ReponsesSupportDurable reponseSupportDurable);

        #endregion

        #region Utilités

        /// <summary>
        /// Méthode d'utilisation de l'endpoint externe
        /// </summary>
        void UtiliseEndpointExterne();

        /// <summary>
        /// Méthode d'utilisation de l'endpoint interne
        /// </summary>
        void UtiliseEndpointInterne();

        #endregion

        #region Voles (Controle de l'affaire / Therefore / Transfert au Voles pour archivage)

        /// <summary>
        /// Méthode pour la validation controle doc Contrat OK (et Lancer Archivage Voles)
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Idenfiant tarif</param>
        /// <returns>Resultat Controle Contrat (OK au minimum)</returns>
        ResultatControleContrat DematerialisationDemanderArchivage(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de validation d'archivage
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de tarif/affaire</param>
        /// <param name="isValid">Indique si le resultat de l'archivage est valide ou non</param>
        /// <returns>Retourne un objet contenant le resultat de la validation d'archivage</returns>
        ResultatValidationArchivage ValiderArchivage(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool isValid);
        #endregion

        #region Montage (Assistant de preconisation : Identification du bien / Bareme / Cotation / Tarif)

        /// <summary>
        /// Rechercher un bien via des filtres de recherche.
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté.</param>
        /// <param name="critere">les criteres de recherche.</param>
        /// <returns>Retourne la liste de résultat.<see cref="BienRechercheResultat"/> dédie au critere de recherche. <seecref="BienRechercheCritere"/>.</returns>
        BienRechercheResultat RechercherBien(Utilisateur utilisateur, BienRechercheCritere critere);

        /// <summary>
        /// Méthode de récupération d'un modèle à partir de l'immatriculation
        /// </summary>
        /// <param name="critereRecherche">Critère de recherche</param>
        /// <returns>retourne le modèle recherché</returns>
        Modele FindModeleByCritereRecherche(InformationModeleBienCritere critereRecherche);

        /// <summary>
        /// Lancer une requette vers le webservice GetModelesByImmatriculationSIV
        /// </summary>
        /// <param name="critere">critere de recherche.</param>
        /// <returns>La réponse du web service retourner format json.</returns>
        ModelesSIV FindModelesByImmatriculation(BienRechercheCritere critere);

        /// <summary>
        /// Méthode de récupération des éco taxes à partir des critères de recherche
        /// </summary>
        /// <param name="utilisateur">Informations de l'utilisateur.</param>
        /// <param name="critere">Critère de recherche.</param>
        /// <returns>Liste des éco taxe demandées.</returns>
        List<EcoTaxe> FindEcoTaxeByCritereRecherche(Utilisateur utilisateur, EcotaxeRechercheCritere critere);

        #endregion

        #region Montage (contractualisation / Documents Contractuels / Verif pas de diff / simulations non contractuelles)

        /// <summary>
        /// Méthode de contrôle des pièces contractuelles
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="tarifIdentifiant">Identifiant de la tarification</param>

        ResultatControleContrat ControlerPiecesContractuelles(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Méthode de blocage ou de déblocage du PI
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="idTarification">Identifiant tarification</param>
        /// <param name="debloquer">vrai ou faux</param>
        void SignatureElectroniqueDebloquerPI(Utilisateur utilisateur, long idTarification, bool debloquer);
        #endregion

        /// <summary>
        /// Méthode de récupération d'un département
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="codeDepartement">Code departement INSEE</param>
        /// <returns>Département</returns>
        Departement FindDepartement(Utilisateur utilisateur, string codeDepartement);

        /// <summary>
        /// Méthode de récupération de la clé du présent du code suivant la culture en cours
        /// </summary>
        /// <param name="cultureInfo">Culture</param>
        /// <param name="suffix">Suffixe de la clé</param>
        /// <typeparam name="T">Type d'objet pour définir le nom du cache</typeparam>
        /// <returns>retourne la clé de la présence du cache</returns>
        string GetStoreKey<T>(CultureInfo cultureInfo, string suffix);

        /// <summary>
        /// Permet la génération le AuthenticationToken pour la signature électronique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <returns>Retourne le token généré</returns>
        string SignatureElectroniqueGenererAuthenticationToken(Utilisateur utilisateur);

        /// <summary>
        /// Méthode d'activation de la signature électronique
        /// </summary>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="token">authenticationToken</param>
        /// <param name="tarifId">tarifId</param>
        /// <param name="typeLiasse">typeLiasse</param>
        /// <param name="typeParcoursSignatureElectronique">Type de parcours dela signature</param>
        /// <returns>Retourne l'url fournie par la SE en cas de succès</returns>
        string SignatureElectroniqueInitialiserSe(Utilisateur utilisateur, string token, string tarifId, TypeLiasseEnum typeLiasse, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique);

        /// <summary>
        /// Méthode de mise à jour du flag VAD et date de livraison
        /// </summary>
        /// <param name="utilisateur">L'utilisateur connecté</param>
        /// <param name="idTarif">L'ID du tarif</param>
        /// <param name="VAD">Flag sur les VAD</param>
        /// <returns>Date de livraison</returns>
        DateTime? MettreAJourFlagVADEtDateLivraison(Utilisateur utilisateur, long idTarif, bool VAD);
        #endregion
   }
}
