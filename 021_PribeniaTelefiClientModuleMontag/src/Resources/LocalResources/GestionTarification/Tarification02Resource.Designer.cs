namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTarification {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou regénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Tarification02Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Tarification02Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.Resources.LocalResources.GestionTarif" +
                            "ication.Tarification02Resource", typeof(Tarification02Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        ///   recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à Montant à financer.
        /// </summary>
        public static string AFinancer {
            get {
                return ResourceManager.GetString("AFinancer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mensualité à financer.
        /// </summary>
        public static string AFinancerMois {
            get {
                return ResourceManager.GetString("AFinancerMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string AnnulerPolitique {
            get {
                return ResourceManager.GetString("AnnulerPolitique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apport.
        /// </summary>
        public static string Apport {
            get {
                return ResourceManager.GetString("Apport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seulement les politiques retenues par les règles de filtre.
        /// </summary>
        public static string AvecFiltre {
            get {
                return ResourceManager.GetString("AvecFiltre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Min {1} €&lt;br /&gt;Max {0} €.
        /// </summary>
        public static string BornesFraisDossier {
            get {
                return ResourceManager.GetString("BornesFraisDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre maximum de prestations atteint, aucune prestation n&apos;est modifiable..
        /// </summary>
        public static string BornesMax {
            get {
                return ResourceManager.GetString("BornesMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre minimum de prestations à afficher n&apos;a pas été atteint.&lt;br &gt;Nombre minimum de prestations requis : {0}  &lt;br&gt;.
        /// </summary>
        public static string BornesMini {
            get {
                return ResourceManager.GetString("BornesMini", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code:.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot.
        /// </summary>
        public static string Depot {
            get {
                return ResourceManager.GetString("Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au titre du coût de l&apos;assurance d&apos;un montant de {0} euros.&lt;br&gt;.
        /// </summary>
        public static string DetailCoutAssurance {
            get {
                return ResourceManager.GetString("DetailCoutAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au titre du coût de l&apos;assurance d&apos;un montant HT de {0} euros.&lt;br /&gt;.
        /// </summary>
        public static string DetailCoutAssuranceHT {
            get {
                return ResourceManager.GetString("DetailCoutAssuranceHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AEn outre, le coût mensuel est constitué d&apos;une part financière d&apos;un montant de {0} euros et d&apos;un montant au titre du coût de l&apos;assurance de {1} euros..
        /// </summary>
        public static string DetailCoutMensuelADP {
            get {
                return ResourceManager.GetString("DetailCoutMensuelADP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le coût mensuel est constitué d&apos;une part financière d&apos;un montant HT de {0} et d&apos;un montant au titre du coût de l&apos;assurance de {1} euros.&lt;br /&gt;La totalité de financement est de {2} euros..
        /// </summary>
        public static string DetailCoutTotaliteFinancementADP {
            get {
                return ResourceManager.GetString("DetailCoutTotaliteFinancementADP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        public static string DetailDuree {
            get {
                return ResourceManager.GetString("DetailDuree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soit un montant de frais de dossier avec un taux de {0}% de {1} euros, hors assurance.&lt;br&gt;.
        /// </summary>
        public static string DetailFraisDossier {
            get {
                return ResourceManager.GetString("DetailFraisDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soit un montant de frais de dossier avec un taux de {0}% de {1} euros HT, hors assurance.&lt;br /&gt;.
        /// </summary>
        public static string DetailFraisDossierHT {
            get {
                return ResourceManager.GetString("DetailFraisDossierHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt;Le montant du TAEA, toutes assurances comprises, s&apos;élève à {0}%..
        /// </summary>
        public static string DetailTaea {
            get {
                return ResourceManager.GetString("DetailTaea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt;Le TAEG avec frais de dossier incorporés, toutes assurances comprises simulé à {0}%..
        /// </summary>
        public static string DetailTaegFraisDossierInclus {
            get {
                return ResourceManager.GetString("DetailTaegFraisDossierInclus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail du calcul de tarification.&lt;br&gt;.
        /// </summary>
        public static string DetailTarification {
            get {
                return ResourceManager.GetString("DetailTarification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt;Le taux périodique simulé ressort à {0}%..
        /// </summary>
        public static string DetailTauxPeriodique {
            get {
                return ResourceManager.GetString("DetailTauxPeriodique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le total avec assurances s&apos;élève à {0}..
        /// </summary>
        public static string DetailTotalAvecAssurance {
            get {
                return ResourceManager.GetString("DetailTotalAvecAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le total HT avec assurances s&apos;élève à {0}..
        /// </summary>
        public static string DetailTotalAvecAssuranceHT {
            get {
                return ResourceManager.GetString("DetailTotalAvecAssuranceHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le total hors assurances s&apos;élève à {0}..
        /// </summary>
        public static string DetailTotalHorsAssurance {
            get {
                return ResourceManager.GetString("DetailTotalHorsAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le total HT hors assurances s&apos;élève à {0}..
        /// </summary>
        public static string DetailTotalHorsAssuranceHT {
            get {
                return ResourceManager.GetString("DetailTotalHorsAssuranceHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à €.
        /// </summary>
        public static string Devise {
            get {
                return ResourceManager.GetString("Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echéancier.
        /// </summary>
        public static string Echeancier {
            get {
                return ResourceManager.GetString("Echeancier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echeancier HT.
        /// </summary>
        public static string EcheancierHT {
            get {
                return ResourceManager.GetString("EcheancierHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etal courant.
        /// </summary>
        public static string EtalementCourant {
            get {
                return ResourceManager.GetString("EtalementCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etal. F.D..
        /// </summary>
        public static string EtalementFraisDossier {
            get {
                return ResourceManager.GetString("EtalementFraisDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (.
        /// </summary>
        public static string FormatDevise {
            get {
                return ResourceManager.GetString("FormatDevise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 mois.
        /// </summary>
        public static string FormatPeriodeGarantie {
            get {
                return ResourceManager.GetString("FormatPeriodeGarantie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 %.
        /// </summary>
        public static string FormatPourcent {
            get {
                return ResourceManager.GetString("FormatPourcent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais.
        /// </summary>
        public static string Frais {
            get {
                return ResourceManager.GetString("Frais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etal. F.G..
        /// </summary>
        public static string FraisDeGageEtalement {
            get {
                return ResourceManager.GetString("FraisDeGageEtalement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etal. Courant Frais Gage.
        /// </summary>
        public static string FraisDeGageEtalementCourant {
            get {
                return ResourceManager.GetString("FraisDeGageEtalementCourant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant total.
        /// </summary>
        public static string FraisDeGageMontantTotal {
            get {
                return ResourceManager.GetString("FraisDeGageMontantTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun frais dû..
        /// </summary>
        public static string FraisDeGageResumeAucun {
            get {
                return ResourceManager.GetString("FraisDeGageResumeAucun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant exonéré..
        /// </summary>
        public static string FraisDeGageResumeExonere {
            get {
                return ResourceManager.GetString("FraisDeGageResumeExonere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du.
        /// </summary>
        public static string FraisDeGageResumePayant {
            get {
                return ResourceManager.GetString("FraisDeGageResumePayant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de gage.
        /// </summary>
        public static string FraisDeGageZoneDetailsTitre {
            get {
                return ResourceManager.GetString("FraisDeGageZoneDetailsTitre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de dossier.
        /// </summary>
        public static string FraisDossier {
            get {
                return ResourceManager.GetString("FraisDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le montant maximum autorisé est dépassé, veuillez diminuer le taux..
        /// </summary>
        public static string FraisDossierInfoMontantMax {
            get {
                return ResourceManager.GetString("FraisDossierInfoMontantMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais saisis.
        /// </summary>
        public static string FraisSaisie {
            get {
                return ResourceManager.GetString("FraisSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part financière normale.
        /// </summary>
        public static string GestionGageGage {
            get {
                return ResourceManager.GetString("GestionGageGage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part financière diminuée du montant des frais de gage.
        /// </summary>
        public static string GestionGageNonGage {
            get {
                return ResourceManager.GetString("GestionGageNonGage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HT.
        /// </summary>
        public static string HT {
            get {
                return ResourceManager.GetString("HT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Illimité.
        /// </summary>
        public static string Illimite {
            get {
                return ResourceManager.GetString("Illimite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affiché dans le PDF [%FRAISDOSSIER%].
        /// </summary>
        public static string InfoFDAgence {
            get {
                return ResourceManager.GetString("InfoFDAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Loyers offerts.
        /// </summary>
        public static string LoyersOffertsMontant {
            get {
                return ResourceManager.GetString("LoyersOffertsMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant forfaitaire :.
        /// </summary>
        public static string MontantForfaitaire {
            get {
                return ResourceManager.GetString("MontantForfaitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}&lt;br /&gt;{1} à {0}&lt;br /&gt;Montant = {2} {3}.
        /// </summary>
        public static string MontantFraisCalculer {
            get {
                return ResourceManager.GetString("MontantFraisCalculer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Premier loyer.
        /// </summary>
        public static string MontantPremierLoyer {
            get {
                return ResourceManager.GetString("MontantPremierLoyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option d&apos;achat : .
        /// </summary>
        public static string OptionAchat {
            get {
                return ResourceManager.GetString("OptionAchat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les politiques possibles.
        /// </summary>
        public static string PasFiltre {
            get {
                return ResourceManager.GetString("PasFiltre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de cible : {0}.
        /// </summary>
        public static string PolitiquePossibleCode {
            get {
                return ResourceManager.GetString("PolitiquePossibleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code agence : {0} - Type de cible : {1}.
        /// </summary>
        public static string PolitiquePossibleCodeAgence {
            get {
                return ResourceManager.GetString("PolitiquePossibleCodeAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code concession : {0} - Type de cible : {1}.
        /// </summary>
        public static string PolitiquePossibleCodeConcession {
            get {
                return ResourceManager.GetString("PolitiquePossibleCodeConcession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestations {0} :.
        /// </summary>
        public static string PolitiquePrestationPossibleCodeAgence {
            get {
                return ResourceManager.GetString("PolitiquePrestationPossibleCodeAgence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestations {0} :.
        /// </summary>
        public static string PolitiquePrestationPossibleCodeConcession {
            get {
                return ResourceManager.GetString("PolitiquePrestationPossibleCodeConcession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %.
        /// </summary>
        public static string Pourcent {
            get {
                return ResourceManager.GetString("Pourcent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1er loyer.
        /// </summary>
        public static string PremierLoyer {
            get {
                return ResourceManager.GetString("PremierLoyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestation.
        /// </summary>
        public static string Prestation {
            get {
                return ResourceManager.GetString("Prestation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;Achat.
        /// </summary>
        public static string PrixAchat {
            get {
                return ResourceManager.GetString("PrixAchat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  € TAEA avec frais de dossier.
        /// </summary>
        public static string RecapitulatifTaux {
            get {
                return ResourceManager.GetString("RecapitulatifTaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inverser.
        /// </summary>
        public static string RetourPolitique {
            get {
                return ResourceManager.GetString("RetourPolitique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TAEG.
        /// </summary>
        public static string Taeg {
            get {
                return ResourceManager.GetString("Taeg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de financement :.
        /// </summary>
        public static string TarificationCredit {
            get {
                return ResourceManager.GetString("TarificationCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        public static string TarificationLibelleFormat {
            get {
                return ResourceManager.GetString("TarificationLibelleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de financement :.
        /// </summary>
        public static string TarificationLld {
            get {
                return ResourceManager.GetString("TarificationLld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de financement :.
        /// </summary>
        public static string TarificationLoa {
            get {
                return ResourceManager.GetString("TarificationLoa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux.
        /// </summary>
        public static string TauxBareme {
            get {
                return ResourceManager.GetString("TauxBareme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux en {0}.
        /// </summary>
        public static string TauxFraisDossier {
            get {
                return ResourceManager.GetString("TauxFraisDossier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TEG.
        /// </summary>
        public static string Teg {
            get {
                return ResourceManager.GetString("Teg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TICA.
        /// </summary>
        public static string Tica {
            get {
                return ResourceManager.GetString("Tica", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actif: Mensualité Cible, Apport, Montant à financer, Prix d&apos;achat, Assurance, Frais de dossier, Frais de Gage..
        /// </summary>
        public static string ToolTipActiveCibleTaux {
            get {
                return ResourceManager.GetString("ToolTipActiveCibleTaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inactif: Montant à financer, Prix d&apos;achat, Assurance, Frais de Gage..
        /// </summary>
        public static string ToolTipDesactiveCibleTaux {
            get {
                return ResourceManager.GetString("ToolTipDesactiveCibleTaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée : 100% = la durée minimum parmi le jeu de vehicules&lt;br&gt;Une valeur minimale non atteinte affiche un montant nul..
        /// </summary>
        public static string ToolTipDureeFrais {
            get {
                return ResourceManager.GetString("ToolTipDureeFrais", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TTC.
        /// </summary>
        public static string TTC {
            get {
                return ResourceManager.GetString("TTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur en fin de contrat.
        /// </summary>
        public static string ValeurResiduelle {
            get {
                return ResourceManager.GetString("ValeurResiduelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        public static string ValiderPolitique {
            get {
                return ResourceManager.GetString("ValiderPolitique", resourceCulture);
            }
        }
    }
}
