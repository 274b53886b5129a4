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
    public class Portefeuille02Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Portefeuille02Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Views.Ressources.LocalResources" +
                            ".PorteFeuille.Portefeuille02Resource", typeof(Portefeuille02Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Agence de production :.
        /// </summary>
        public static string AgenceProduction {
            get {
                return ResourceManager.GetString("AgenceProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alertes actives uniquement.
        /// </summary>
        public static string AlerteActive {
            get {
                return ResourceManager.GetString("AlerteActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} -  {1}.
        /// </summary>
        public static string AlerteFormat {
            get {
                return ResourceManager.GetString("AlerteFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les alertes (actives et inactives).
        /// </summary>
        public static string AlerteInactive {
            get {
                return ResourceManager.GetString("AlerteInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apporteur.
        /// </summary>
        public static string Apporteur {
            get {
                return ResourceManager.GetString("Apporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Canal d&apos;acquisition :.
        /// </summary>
        public static string CanalAcquisition {
            get {
                return ResourceManager.GetString("CanalAcquisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Provenance :.
        /// </summary>
        public static string CodeProvenance {
            get {
                return ResourceManager.GetString("CodeProvenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code règle :.
        /// </summary>
        public static string CodeRegle {
            get {
                return ResourceManager.GetString("CodeRegle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tiers :.
        /// </summary>
        public static string CodeTiers {
            get {
                return ResourceManager.GetString("CodeTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consultation des pièces du dossier :.
        /// </summary>
        public static string ConsultPieces {
            get {
                return ResourceManager.GetString("ConsultPieces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date :.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date création du projet :.
        /// </summary>
        public static string DateCreationProjet {
            get {
                return ResourceManager.GetString("DateCreationProjet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date déclanchement de la règle :.
        /// </summary>
        public static string DateDeclenchementRegle {
            get {
                return ResourceManager.GetString("DateDeclenchementRegle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;épuration automatique :.
        /// </summary>
        public static string DateEpurationAutomatique {
            get {
                return ResourceManager.GetString("DateEpurationAutomatique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;info au client :.
        /// </summary>
        public static string DateInformation {
            get {
                return ResourceManager.GetString("DateInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date signature :.
        /// </summary>
        public static string DateSignature {
            get {
                return ResourceManager.GetString("DateSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dates prévues pour l&apos;épuration des données du dossier :.
        /// </summary>
        public static string DatesPrevuesPour {
            get {
                return ResourceManager.GetString("DatesPrevuesPour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date transfert :.
        /// </summary>
        public static string DateTransfert {
            get {
                return ResourceManager.GetString("DateTransfert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date transfert automatique :.
        /// </summary>
        public static string DateTransfertAutomatique {
            get {
                return ResourceManager.GetString("DateTransfertAutomatique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dématérialisation :.
        /// </summary>
        public static string Dematerialisation {
            get {
                return ResourceManager.GetString("Dematerialisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail transfert.
        /// </summary>
        public static string DetailTransfert {
            get {
                return ResourceManager.GetString("DetailTransfert", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Gestionnaire :.
        /// </summary>
        public static string Gestionnaire {
            get {
                return ResourceManager.GetString("Gestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe :.
        /// </summary>
        public static string Groupe {
            get {
                return ResourceManager.GetString("Groupe", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Imprimer la liasse de livraison.
        /// </summary>
        public static string ImprimerLiasseLivraison {
            get {
                return ResourceManager.GetString("ImprimerLiasseLivraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intermédiaire de vente :.
        /// </summary>
        public static string IntermediaireDeVente {
            get {
                return ResourceManager.GetString("IntermediaireDeVente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque commerciale :.
        /// </summary>
        public static string MarqueCommerciale {
            get {
                return ResourceManager.GetString("MarqueCommerciale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier.
        /// </summary>
        public static string Modifier {
            get {
                return ResourceManager.GetString("Modifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro projet :.
        /// </summary>
        public static string NumeroProjet {
            get {
                return ResourceManager.GetString("NumeroProjet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro tarification :.
        /// </summary>
        public static string NumeroTarification {
            get {
                return ResourceManager.GetString("NumeroTarification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir outil Therefore.
        /// </summary>
        public static string OuvrirTherefore {
            get {
                return ResourceManager.GetString("OuvrirTherefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préco :.
        /// </summary>
        public static string Preconisation {
            get {
                return ResourceManager.GetString("Preconisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale fournisseur :.
        /// </summary>
        public static string RaisonSocialeFournisseur {
            get {
                return ResourceManager.GetString("RaisonSocialeFournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réseau :.
        /// </summary>
        public static string Reseau {
            get {
                return ResourceManager.GetString("Reseau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour au porteFeuille.
        /// </summary>
        public static string RetourPortefeuille {
            get {
                return ResourceManager.GetString("RetourPortefeuille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur :.
        /// </summary>
        public static string Secteur {
            get {
                return ResourceManager.GetString("Secteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion courant :.
        /// </summary>
        public static string ServiceCourant {
            get {
                return ResourceManager.GetString("ServiceCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion origine :.
        /// </summary>
        public static string ServiceOrigine {
            get {
                return ResourceManager.GetString("ServiceOrigine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signature électronique :.
        /// </summary>
        public static string SignatureElectronique {
            get {
                return ResourceManager.GetString("SignatureElectronique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Société de gestion :.
        /// </summary>
        public static string SocieteGestion {
            get {
                return ResourceManager.GetString("SocieteGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disponibilités.
        /// </summary>
        public static string SousTitrePattern {
            get {
                return ResourceManager.GetString("SousTitrePattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut :.
        /// </summary>
        public static string Statut {
            get {
                return ResourceManager.GetString("Statut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affaire.
        /// </summary>
        public static string Titre {
            get {
                return ResourceManager.GetString("Titre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affaire.
        /// </summary>
        public static string TitreAffaire {
            get {
                return ResourceManager.GetString("TitreAffaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alertes.
        /// </summary>
        public static string TitreAlertes {
            get {
                return ResourceManager.GetString("TitreAlertes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apporteur.
        /// </summary>
        public static string TitreApporteur {
            get {
                return ResourceManager.GetString("TitreApporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Épuration des données CNIL.
        /// </summary>
        public static string TitreEpurationCNIL {
            get {
                return ResourceManager.GetString("TitreEpurationCNIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des évènements.
        /// </summary>
        public static string TitreHistoEvenements {
            get {
                return ResourceManager.GetString("TitreHistoEvenements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des statuts.
        /// </summary>
        public static string TitreHistoStatuts {
            get {
                return ResourceManager.GetString("TitreHistoStatuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transfert.
        /// </summary>
        public static string Transfert {
            get {
                return ResourceManager.GetString("Transfert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vendeur :.
        /// </summary>
        public static string Vendeur {
            get {
                return ResourceManager.GetString("Vendeur", resourceCulture);
            }
        }
    }
}
