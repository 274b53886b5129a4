namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTiers.Commun {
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
    public class TiersDeclarationEtatSanteResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TiersDeclarationEtatSanteResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTiers.Commun." +
                            "TiersDeclarationEtatSanteResource", typeof(TiersDeclarationEtatSanteResource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Je déclare :
        ///
        ///- Ne percevoir aucune pension d’invalidité ;
        ///- Ne pas faire l’objet d’une mesure de protection judiciaire ;
        ///- Percevoir des revenus pour un montant inférieur ou égal à 100 000 euros bruts à la signature du présent certificat. Ces revenus ont sauf exception été justifiés lors d’une étude précédente à 2019 (notamment lors d’un prêt immobilier). Je certifie que ces revenus ont baissé de moins de 15% par rapport à ceux justifiés. Toute baisse excédant ces proportions entainera un refus du dossier en vue d’un examen au cas par cas..
        /// </summary>
        public static string ADPContenuInfOuEgal100000_1 {
            get {
                return ResourceManager.GetString("ADPContenuInfOuEgal100000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        /// ne pas avoir été l’objet d’une procédure collective pendant les 3 années suivant la fin d’une procédure collective contre un débiteur (hors liquidation judiciaire) :
        /// ne pas avoir été déclaré en dessaisissement pendant les 3 années suivant la fin d’une procédure de dessaisissement contre un débiteur (hors liquidation judiciaire) :
        ///  ne pas avoir été inscrit au fichier national des chèques irréguliers.
        /// </summary>
        public static string ADPContenuInfOuEgal100000_2 {
            get {
                return ResourceManager.GetString("ADPContenuInfOuEgal100000_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare que mes revenus n&apos;excèdent pas 100 000 euros bruts à la signature du présent certificat. Ces revenus ont, sauf exception, été justifiés lors d’une étude précédente à 2019 ayant fait l’objet d’une décision de prêt à l’entière satisfaction du (ou des) prêteur(s). Je certifie que ces revenus ont baissé de moins de 15 % par rapport à ceux justifiés. Toute baisse excédant ces proportions entraîne un refus du dossier..
        /// </summary>
        public static string ADPContenuSup100000_1 {
            get {
                return ResourceManager.GetString("ADPContenuSup100000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        ///
        ///- Ne percevoir aucune pension d’invalidité ;
        ///- Ne pas faire l’objet d’une mesure de protection judiciaire ;
        ///- Percevoir des revenus pour un montant inférieur ou égal à 50 000 euros bruts à la signature du présent certificat. Ces revenus ont sauf exception été justifiés lors d’une étude précédente à 2019 (notamment lors d’un prêt immobilier). Je certifie que ces revenus ne présentent pas une baisse de plus de 15% par rapport à ceux justifiés. Toute baisse excédant ces proportions entainera un refus du dossier en vue d’un examen au cas par cas..
        /// </summary>
        public static string ADPSeniorContenuInfOuEgal50000_1 {
            get {
                return ResourceManager.GetString("ADPSeniorContenuInfOuEgal50000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        /// ne pas avoir été l’objet d’une procédure collective pendant les 3 années suivant la fin d’une procédure collective contre un débiteur (hors liquidation judiciaire) :
        /// ne pas avoir été déclaré en dessaisissement pendant les 3 années suivant la fin d’une procédure de dessaisissement contre un débiteur (hors liquidation judiciaire) :
        ///  ne pas avoir été inscrit au fichier national des chèques irréguliers.
        /// </summary>
        public static string ADPSeniorContenuInfOuEgal50000_2 {
            get {
                return ResourceManager.GetString("ADPSeniorContenuInfOuEgal50000_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare que mes revenus n&apos;excèdent pas 50 000 euros bruts à la signature du présent certificat. Ces revenus ont, sauf exception, été justifiés lors d’une étude précédente à 2019 ayant fait l’objet d’une décision de prêt à l’entière satisfaction du (ou des) prêteur(s). Je certifie que ces revenus ne présentent pas une baisse de plus de 15% par rapport à ceux justifiés ultérieurement à ladite étude précédente. Toute baisse excédant 15% entraînera un refus du dossier en vue d’un examen au cas par cas.
        ///.
        /// </summary>
        public static string ADPSeniorContenuSup50000_1 {
            get {
                return ResourceManager.GetString("ADPSeniorContenuSup50000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous réserve mesure de protection légale.
        /// </summary>
        public static string ADPSeniorSousTitreInfOuEgal50000_1 {
            get {
                return ResourceManager.GetString("ADPSeniorSousTitreInfOuEgal50000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous réserve incidents de paiement.
        /// </summary>
        public static string ADPSeniorSousTitreInfOuEgal50000_2 {
            get {
                return ResourceManager.GetString("ADPSeniorSousTitreInfOuEgal50000_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous réserve que les revenus n&apos;excèdent pas les montants indiqués au titre 1.
        /// </summary>
        public static string ADPSeniorSousTitreSup50000_1 {
            get {
                return ResourceManager.GetString("ADPSeniorSousTitreSup50000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je reconnais avoir été informé que, si mes revenus excèdent les montants susvisés, mon dossier fera l’objet d’un examen au cas par cas tel que prévu dans la demande d’abandon du privilège de prêteur de deniers..
        /// </summary>
        public static string ADPSeniorTexteCaseACocher {
            get {
                return ResourceManager.GetString("ADPSeniorTexteCaseACocher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de revenus inférieurs à 50 000 euros bruts annuels + attestation bancaire relative à l&apos;absence d&apos;incidents de paiement.
        /// </summary>
        public static string ADPSeniorTitre_1 {
            get {
                return ResourceManager.GetString("ADPSeniorTitre_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation bancaire relative à l&apos;absence d&apos;incident de paiement.
        /// </summary>
        public static string ADPSeniorTitre_2 {
            get {
                return ResourceManager.GetString("ADPSeniorTitre_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à sous réserve mesure de protection judiciaire.
        /// </summary>
        public static string ADPSousTitreInfOuEgal100000_1 {
            get {
                return ResourceManager.GetString("ADPSousTitreInfOuEgal100000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à sous réserve incidents de paiement.
        /// </summary>
        public static string ADPSousTitreInfOuEgal100000_2 {
            get {
                return ResourceManager.GetString("ADPSousTitreInfOuEgal100000_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à sous réserve que les revenus n&apos;excèdent pas 100 000 euros bruts si le contractant est telefi.
        /// </summary>
        public static string ADPSousTitreSup100000_1 {
            get {
                return ResourceManager.GetString("ADPSousTitreSup100000_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je reconnais avoir été informé que, si mes revenus excèdent 100 000 euros bruts, mon dossier fera l’objet d’un examen au cas par cas tel que prévu dans l’abandon du privilège de prêteur de deniers..
        /// </summary>
        public static string ADPTexteCaseACocher {
            get {
                return ResourceManager.GetString("ADPTexteCaseACocher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de revenus sur sur la base d&apos;une fiche de paye, ou avis d&apos;imposition ou liasse fiscale (bilan + compte des résultats ou déclaration exercice n-2 n-1 + déclaration exercice n) + attestation bancaire relative à l&apos;absence d&apos;incidents de paiement.
        /// </summary>
        public static string ADPTitre_1 {
            get {
                return ResourceManager.GetString("ADPTitre_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation bancaire relative à l&apos;absence d&apos;incidents de paiement.
        /// </summary>
        public static string ADPTitre_2 {
            get {
                return ResourceManager.GetString("ADPTitre_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        ///
        ///- Ne faire l’objet d’aucune mesure de protection légale.
        ///
        ///
        ///Je déclare que.
        ///- Percevoir des revenus inférieurs à 50 000 euros bruts à la signature du présent certificat. Ces revenus ont sauf exception été justifiés lors d’une étude précédente à 2019 (notamment lors d’un prêt immobilier). Je certifie que ces revenus ne présentent pas baisse de plus de 15% par rapport à ceux justifiés. Toute baisse excédant ces proportions entrainera un refus du dossier en vue d’un examen au cas par cas..
        /// </summary>
        public static string DeclarationEtatSanteCaution {
            get {
                return ResourceManager.GetString("DeclarationEtatSanteCaution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        ///- Ne faire l’objet d’aucune mesure de protection légale ;
        ///- Ne pas être déclaré en dessaisissement ;
        ///- Ne pas être inscrit au fichier national des chèques impayés (FNCI).
        /// </summary>
        public static string DeclarationEtatSanteCoContractant {
            get {
                return ResourceManager.GetString("DeclarationEtatSanteCoContractant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je déclare :
        ///
        ///- Ne pas être déclaré en dessaisissement
        ///- Ne pas faire l’objet d’une mesure de protection légale.
        ///
        /// Je déclare également que :
        /// Qu’à ma connaissance je ne fais l’objet d’aucun incident de paiement (non compris les difficultés d’ordre éphémère et ponctuel).
        /// </summary>
        public static string DeclarationEtatSanteContractant {
            get {
                return ResourceManager.GetString("DeclarationEtatSanteContractant", resourceCulture);
            }
        }
    }
}
