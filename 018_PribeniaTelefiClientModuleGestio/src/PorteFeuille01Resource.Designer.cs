namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources.PorteFeuille {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PorteFeuille01Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PorteFeuille01Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources" +
                            ".PorteFeuille.PorteFeuille01Resource", typeof(PorteFeuille01Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actualiser.
        /// </summary>
        public static string Actualiser {
            get {
                return ResourceManager.GetString("Actualiser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat des affaires.
        /// </summary>
        public static string AffaireEtatsColonne {
            get {
                return ResourceManager.GetString("AffaireEtatsColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Archivage.
        /// </summary>
        public static string ArchivageStatutColonne {
            get {
                return ResourceManager.GetString("ArchivageStatutColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à au.
        /// </summary>
        public static string Au {
            get {
                return ResourceManager.GetString("Au", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code apporteur.
        /// </summary>
        public static string CodeApporteur {
            get {
                return ResourceManager.GetString("CodeApporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tiers apporteur.
        /// </summary>
        public static string CodeTiersApporteurColonne {
            get {
                return ResourceManager.GetString("CodeTiersApporteurColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande.
        /// </summary>
        public static string Commande {
            get {
                return ResourceManager.GetString("Commande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Concession.
        /// </summary>
        public static string Concession {
            get {
                return ResourceManager.GetString("Concession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consulter.
        /// </summary>
        public static string Consulter {
            get {
                return ResourceManager.GetString("Consulter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consulter les pièces justificatives.
        /// </summary>
        public static string ConsulterPiecesJustificatives {
            get {
                return ResourceManager.GetString("ConsulterPiecesJustificatives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contractant ville.
        /// </summary>
        public static string ContractantVilleColonne {
            get {
                return ResourceManager.GetString("ContractantVilleColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DateColonne {
            get {
                return ResourceManager.GetString("DateColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DCE.
        /// </summary>
        public static string DCE {
            get {
                return ResourceManager.GetString("DCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décider.
        /// </summary>
        public static string Decider {
            get {
                return ResourceManager.GetString("Decider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande de déblocage.
        /// </summary>
        public static string DemandeDeblocage {
            get {
                return ResourceManager.GetString("DemandeDeblocage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demander un Passage Sans Suite.
        /// </summary>
        public static string DemandePassageSansSuite {
            get {
                return ResourceManager.GetString("DemandePassageSansSuite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demander de passer Sans suite.
        /// </summary>
        public static string DemandePasserSansSuite {
            get {
                return ResourceManager.GetString("DemandePasserSansSuite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demander un archivage.
        /// </summary>
        public static string DemanderArchivage {
            get {
                return ResourceManager.GetString("DemanderArchivage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande sans suite.
        /// </summary>
        public static string DemandeSansSuiteColonne {
            get {
                return ResourceManager.GetString("DemandeSansSuiteColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Descriptif financement.
        /// </summary>
        public static string DescriptifFinancementResumeColonne {
            get {
                return ResourceManager.GetString("DescriptifFinancementResumeColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer Tarification.
        /// </summary>
        public static string DupliqueTarification {
            get {
                return ResourceManager.GetString("DupliqueTarification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer un devis.
        /// </summary>
        public static string EnvoyerDevis {
            get {
                return ResourceManager.GetString("EnvoyerDevis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La gestion de l&apos;affaire est dématérialisée. Le lien électronique
        ///qui lie le client à l&apos;affaire est ouvert - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipAffaireDematerialisee {
            get {
                return ResourceManager.GetString("EtatTooltipAffaireDematerialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La gestion de l&apos;affaire n&apos;est pas dématérialisée.
        ///.
        /// </summary>
        public static string EtatTooltipAffaireNonDematerialisee {
            get {
                return ResourceManager.GetString("EtatTooltipAffaireNonDematerialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune pièce n&apos;a été déposée - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipAucunePieceDeposee {
            get {
                return ResourceManager.GetString("EtatTooltipAucunePieceDeposee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins une pièce a été déposée - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipAuMoinsUnePieceDeposee {
            get {
                return ResourceManager.GetString("EtatTooltipAuMoinsUnePieceDeposee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins une pièce a été déposée - A étudier.
        ///.
        /// </summary>
        public static string EtatTooltipAuMoinsUnePieceDeposeeAEtudier {
            get {
                return ResourceManager.GetString("EtatTooltipAuMoinsUnePieceDeposeeAEtudier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La gestion du dossier est dématérialisée. Le lien électronique
        ///qui lie le client au dossier est fermé - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipDematerialiseeClientEspaceFerme {
            get {
                return ResourceManager.GetString("EtatTooltipDematerialiseeClientEspaceFerme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La gestion de l&apos;affaire est dématérialisée. Le lien électronique
        ///qui lie le client à l&apos;affaire est fermé - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipDematerialiseeClientEspaceOuvert {
            get {
                return ResourceManager.GetString("EtatTooltipDematerialiseeClientEspaceOuvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le dossier est complet.
        ///L&apos;apporteur peut réaliser des actions telles que &quot;Envoyer un devis&quot; ou &quot;Demander de passer sans suite&quot;
        ///.
        /// </summary>
        public static string EtatTooltipDossierComplet {
            get {
                return ResourceManager.GetString("EtatTooltipDossierComplet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun document n&apos;a été signé électroniquement - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipSansSignatureElectronique {
            get {
                return ResourceManager.GetString("EtatTooltipSansSignatureElectronique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins un document a été signé électroniquement - R.A.S.
        ///.
        /// </summary>
        public static string EtatTooltipSignatureElectronique {
            get {
                return ResourceManager.GetString("EtatTooltipSignatureElectronique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etudier l&apos;affaire.
        /// </summary>
        public static string EtudierAffaire {
            get {
                return ResourceManager.GetString("EtudierAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gérer le mandat.
        /// </summary>
        public static string GererMandat {
            get {
                return ResourceManager.GetString("GererMandat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gérer les notes.
        /// </summary>
        public static string GererNotes {
            get {
                return ResourceManager.GetString("GererNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion doc.
        /// </summary>
        public static string GestionDoc {
            get {
                return ResourceManager.GetString("GestionDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestionnaire.
        /// </summary>
        public static string GestionnaireColonne {
            get {
                return ResourceManager.GetString("GestionnaireColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimer les documents contractuels.
        /// </summary>
        public static string ImprimerDocumentContractuel {
            get {
                return ResourceManager.GetString("ImprimerDocumentContractuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimer les documents d&apos;accord.
        /// </summary>
        public static string ImprimerDocumentsAccord {
            get {
                return ResourceManager.GetString("ImprimerDocumentsAccord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimer la liasse de livraison.
        /// </summary>
        public static string ImprimerLiasseLivraison {
            get {
                return ResourceManager.GetString("ImprimerLiasseLivraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactiver la signature électronique.
        /// </summary>
        public static string InvaliderSE {
            get {
                return ResourceManager.GetString("InvaliderSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé Préco.
        /// </summary>
        public static string LibellePreco {
            get {
                return ResourceManager.GetString("LibellePreco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string MarqueColonne {
            get {
                return ResourceManager.GetString("MarqueColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez pour modifier ou consulter le dossier.
        /// </summary>
        public static string ModifierDossier {
            get {
                return ResourceManager.GetString("ModifierDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier la gestion : affectations, notes, mandat et gestion documentaire.
        /// </summary>
        public static string ModifierGestion {
            get {
                return ResourceManager.GetString("ModifierGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom client.
        /// </summary>
        public static string NomClient {
            get {
                return ResourceManager.GetString("NomClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom contractant.
        /// </summary>
        public static string NomContractantColonne {
            get {
                return ResourceManager.GetString("NomContractantColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notification.
        /// </summary>
        public static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro affaire.
        /// </summary>
        public static string NumeroAffaire {
            get {
                return ResourceManager.GetString("NumeroAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° affaire.
        /// </summary>
        public static string NumeroAffaireColonne {
            get {
                return ResourceManager.GetString("NumeroAffaireColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offre Électronique.
        /// </summary>
        public static string OffreElectronique {
            get {
                return ResourceManager.GetString("OffreElectronique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir outil Therefore.
        /// </summary>
        public static string OutilTherefore {
            get {
                return ResourceManager.GetString("OutilTherefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir outil Viva. Contact.
        /// </summary>
        public static string OutilVivaContact {
            get {
                return ResourceManager.GetString("OutilVivaContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clic droit : ouvrir dans le navigateur par défaut.
        /// </summary>
        public static string OuvrirDansNavigateurParDefaut {
            get {
                return ResourceManager.GetString("OuvrirDansNavigateurParDefaut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passer sans suite.
        /// </summary>
        public static string PasserSansSuite {
            get {
                return ResourceManager.GetString("PasserSansSuite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période :.
        /// </summary>
        public static string PeriodeDu {
            get {
                return ResourceManager.GetString("PeriodeDu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Phase.
        /// </summary>
        public static string Phase {
            get {
                return ResourceManager.GetString("Phase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher dans le porteFeuille.
        /// </summary>
        public static string PorteFeuille {
            get {
                return ResourceManager.GetString("PorteFeuille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher dans le porteFeuille agence.
        /// </summary>
        public static string PorteFeuilleAgence {
            get {
                return ResourceManager.GetString("PorteFeuilleAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher dans le porteFeuille groupe.
        /// </summary>
        public static string PorteFeuilleGroupe {
            get {
                return ResourceManager.GetString("PorteFeuilleGroupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher dans le porteFeuille récent agence.
        /// </summary>
        public static string PortefeuilleRecentAgence {
            get {
                return ResourceManager.GetString("PortefeuilleRecentAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préco.
        /// </summary>
        public static string Preconisation {
            get {
                return ResourceManager.GetString("Preconisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string RaisonSocialColonneAgence {
            get {
                return ResourceManager.GetString("RaisonSocialColonneAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string RaisonSocialeColonne {
            get {
                return ResourceManager.GetString("RaisonSocialeColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réactiver l&apos;affaire.
        /// </summary>
        public static string ReactiverAffaire {
            get {
                return ResourceManager.GetString("ReactiverAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche.
        /// </summary>
        public static string Recherche {
            get {
                return ResourceManager.GetString("Recherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche affaire.
        /// </summary>
        public static string RechercheAffaire {
            get {
                return ResourceManager.GetString("RechercheAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche affaires.
        /// </summary>
        public static string RechercheAffaires {
            get {
                return ResourceManager.GetString("RechercheAffaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche par ancienneté du gestionnaire.
        /// </summary>
        public static string RechercheAnterioriteGestionnaire {
            get {
                return ResourceManager.GetString("RechercheAnterioriteGestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour le lien de signature électronique.
        /// </summary>
        public static string RenouvelerQRCode {
            get {
                return ResourceManager.GetString("RenouvelerQRCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion courant.
        /// </summary>
        public static string ServiceGestionCourant {
            get {
                return ResourceManager.GetString("ServiceGestionCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion origine.
        /// </summary>
        public static string ServiceGestionOrigine {
            get {
                return ResourceManager.GetString("ServiceGestionOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signature électronique.
        /// </summary>
        public static string SignatureElectronique {
            get {
                return ResourceManager.GetString("SignatureElectronique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string Statut {
            get {
                return ResourceManager.GetString("Statut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut module.
        /// </summary>
        public static string StatutColonne {
            get {
                return ResourceManager.GetString("StatutColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif €HT.
        /// </summary>
        public static string TarifColonne {
            get {
                return ResourceManager.GetString("TarifColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portefeuille de mon Ecran : Etude @T4 : {0}.
        /// </summary>
        public static string TexteBoutonPortefeuilleEtudeT4 {
            get {
                return ResourceManager.GetString("TexteBoutonPortefeuilleEtudeT4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portefeuille en Cours : R : Somme des réservations pour : .
        /// </summary>
        public static string TextePortefeuilleEnCoursConcession1 {
            get {
                return ResourceManager.GetString("TextePortefeuilleEnCoursConcession1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à R + 1 : {0},
        ///R + 2 : {1}, 
        ///R + 3 : {2},
        ///R + 4 : {3},
        ///R + 5 : {4},
        ///R + 6 : {5},
        ///R + 7 : {6},
        ///R + 8 : {7}.
        /// </summary>
        public static string TextePortefeuilleEnCoursConcession2 {
            get {
                return ResourceManager.GetString("TextePortefeuilleEnCoursConcession2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mandat SEPA n&apos;étant pas valide, il n&apos;est pas possible de déclencher l&apos;activité.
        ///Veuillez mettre à jour le mandat SEPA puis relancer le processus.
        ///.
        /// </summary>
        public static string TooltipMandatSepaAbsent {
            get {
                return ResourceManager.GetString("TooltipMandatSepaAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert automatique.
        /// </summary>
        public static string TransfertAutomatiqueColonne {
            get {
                return ResourceManager.GetString("TransfertAutomatiqueColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VAD.
        /// </summary>
        public static string VAD {
            get {
                return ResourceManager.GetString("VAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VRF échéancier.
        /// </summary>
        public static string VRFEcheancierColonne {
            get {
                return ResourceManager.GetString("VRFEcheancierColonne", resourceCulture);
            }
        }
    }
}
