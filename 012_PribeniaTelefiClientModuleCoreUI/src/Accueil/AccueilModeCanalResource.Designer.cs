namespace Pribenia.Telefi.Client.Module.Core.UI.Views.Resources.LocalResources.Accueil {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez de nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AccueilModeCanalResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AccueilModeCanalResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.Core.UI.Views.Resources.LocalResources.Accueil.Ac" +
                            "cueilModeCanalResource", typeof(AccueilModeCanalResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Adresse E-Mail agent.
        /// </summary>
        public static string AdresseEMailAgent {
            get {
                return ResourceManager.GetString("AdresseEMailAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agence.
        /// </summary>
        public static string AgenceInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("AgenceInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler la saisie.
        /// </summary>
        public static string AnnulerSaisieMontageModeCanal {
            get {
                return ResourceManager.GetString("AnnulerSaisieMontageModeCanal", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Code du véhicule.
        /// </summary>
        public static string BienConcessionCodeRecherche {
            get {
                return ResourceManager.GetString("BienConcessionCodeRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véhicule.
        /// </summary>
        public static string BienConcessionLibelleRecherche {
            get {
                return ResourceManager.GetString("BienConcessionLibelleRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur.
        /// </summary>
        public static string BienCouleurRecherche {
            get {
                return ResourceManager.GetString("BienCouleurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date 1ère mise en circulation.
        /// </summary>
        public static string BienDatePremiereMiseEnCirculationRecherche {
            get {
                return ResourceManager.GetString("BienDatePremiereMiseEnCirculationRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Énergie.
        /// </summary>
        public static string BienEnergieRecherche {
            get {
                return ResourceManager.GetString("BienEnergieRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État.
        /// </summary>
        public static string BienEtatRecherche {
            get {
                return ResourceManager.GetString("BienEtatRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage.
        /// </summary>
        public static string BienKilometrageRecherche {
            get {
                return ResourceManager.GetString("BienKilometrageRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string BienMarqueRecherche {
            get {
                return ResourceManager.GetString("BienMarqueRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        public static string BienModeleRecherche {
            get {
                return ResourceManager.GetString("BienModeleRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix TTC.
        /// </summary>
        public static string BienPrixTTCRecherche {
            get {
                return ResourceManager.GetString("BienPrixTTCRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Campagne.
        /// </summary>
        public static string Campagne {
            get {
                return ResourceManager.GetString("Campagne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Canal de montage.
        /// </summary>
        public static string CanalMontage {
            get {
                return ResourceManager.GetString("CanalMontage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité agent.
        /// </summary>
        public static string CiviliteAgent {
            get {
                return ResourceManager.GetString("CiviliteAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string CiviliteTiers {
            get {
                return ResourceManager.GetString("CiviliteTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code guichet.
        /// </summary>
        public static string CodeGuichetInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("CodeGuichetInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Tiers EKIP agent.
        /// </summary>
        public static string CodeTiersEKIPAgent {
            get {
                return ResourceManager.GetString("CodeTiersEKIPAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tiers EKIP.
        /// </summary>
        public static string CodeTiersEKIPInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("CodeTiersEKIPInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte Apporteur.
        /// </summary>
        public static string CompteApporteur {
            get {
                return ResourceManager.GetString("CompteApporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conseiller.
        /// </summary>
        public static string Conseiller {
            get {
                return ResourceManager.GetString("Conseiller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Descriptif.
        /// </summary>
        public static string Descriptif {
            get {
                return ResourceManager.GetString("Descriptif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mail.
        /// </summary>
        public static string MailInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("MailInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marché.
        /// </summary>
        public static string Marche {
            get {
                return ResourceManager.GetString("Marche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule.
        /// </summary>
        public static string MatriculeInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("MatriculeInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montage anonyme.
        /// </summary>
        public static string MontageAnonyme {
            get {
                return ResourceManager.GetString("MontageAnonyme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montage par canal.
        /// </summary>
        public static string MontageCanal {
            get {
                return ResourceManager.GetString("MontageCanal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montage pour le compte de.
        /// </summary>
        public static string MontageCompteDe {
            get {
                return ResourceManager.GetString("MontageCompteDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom agent.
        /// </summary>
        public static string NomAgent {
            get {
                return ResourceManager.GetString("NomAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom conseiller.
        /// </summary>
        public static string NomConseiller {
            get {
                return ResourceManager.GetString("NomConseiller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string NomInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("NomInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string NomTiers {
            get {
                return ResourceManager.GetString("NomTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom agent.
        /// </summary>
        public static string PrenomAgent {
            get {
                return ResourceManager.GetString("PrenomAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom conseiller.
        /// </summary>
        public static string PrenomConseiller {
            get {
                return ResourceManager.GetString("PrenomConseiller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string PrenomInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("PrenomInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string PrenomTiers {
            get {
                return ResourceManager.GetString("PrenomTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string RaisonSocialeTiers {
            get {
                return ResourceManager.GetString("RaisonSocialeTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche de véhicule.
        /// </summary>
        public static string RechercheBien {
            get {
                return ResourceManager.GetString("RechercheBien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche d&apos;interlocuteur.
        /// </summary>
        public static string RechercheInterlocuteur {
            get {
                return ResourceManager.GetString("RechercheInterlocuteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher.
        /// </summary>
        public static string Rechercher {
            get {
                return ResourceManager.GetString("Rechercher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence.
        /// </summary>
        public static string ReferenceBienRecherche {
            get {
                return ResourceManager.GetString("ReferenceBienRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string ResultatInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("ResultatInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Société de gestion.
        /// </summary>
        public static string SocieteGestion {
            get {
                return ResourceManager.GetString("SocieteGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone agent.
        /// </summary>
        public static string TelephoneAgent {
            get {
                return ResourceManager.GetString("TelephoneAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string TelephoneInterlocuteurRecherche {
            get {
                return ResourceManager.GetString("TelephoneInterlocuteurRecherche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message de bienvenue.
        /// </summary>
        public static string TitreBienvenue {
            get {
                return ResourceManager.GetString("TitreBienvenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message marketing.
        /// </summary>
        public static string TitreMessageMarketing {
            get {
                return ResourceManager.GetString("TitreMessageMarketing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string TypeTiers {
            get {
                return ResourceManager.GetString("TypeTiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        public static string Valider {
            get {
                return ResourceManager.GetString("Valider", resourceCulture);
            }
        }
    }
}
