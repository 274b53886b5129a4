using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Représente l'interface des méta données moteur de tarification
    /// </summary>
    public interface IMetaDonneesConversionTarif
    {
        /// <summary>
        /// Indique si le tarif a été rechargé
        /// </summary>
        bool TarificationRechargee { get; set; }

        /// <summary>
        /// Alertes qui après recharge doivent être prises en compte
        /// lors du prochain passage à l'étape 1 de l'onglet tarification
        /// </summary>
        TarificationAlertesManipulateur AlertesManipulateurRecharge { get; set; }

        /// <summary>
        /// Obtient ou modifie le code de la politique prix en cours (celle qui a été chargée)
        /// </summary>
        string CodePolitiquePrix { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations sélectionnées code pour le contractant
        /// </summary>
        List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations presentees du contractant
        /// </summary>
        List<PrestaPresentee> PrestaPresenteeContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des codes des prestations sélectionnées pour le bien
        /// </summary>
        List<string> PrestationsSelectionneesCodeBien { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations presentees du bien
        /// </summary>
        List<PrestaPresentee> PrestaPresenteeBien { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations sélectionnées code pour le co-contractant
        /// </summary>
        List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeCoContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations presentees du co-contractant
        /// </summary>
        List<PrestaPresentee> PrestaPresenteeCoContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations sélectionnées code pour la caution solidaire
        /// </summary>
        List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeCaution { get; set; }

        /// <summary>
        /// Obtient ou modifie la liste des prestations presentees de la caution
        /// </summary>
        List<PrestaPresentee> PrestaPresenteeCaution { get; set; }

        /// <summary>
        /// Obtient ou modifie la tranche d'age de prestation ADP pour le contractant
        /// </summary>
        ServicesMetier.Objects.Referentiel.GestionPolitique.ITrancheAgePrestationADP TrancheAgePrestationADPContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la tranche d'age de prestation ADP pour le co-contractant
        /// </summary>
        ServicesMetier.Objects.Referentiel.GestionPolitique.ITrancheAgePrestationADP TrancheAgePrestationADPCoContractant { get; set; }

        /// <summary>
        /// Obtient ou modifie la tranche d'age de prestation ADP pour la caution
        /// </summary>
        ServicesMetier.Objects.Referentiel.GestionPolitique.ITrancheAgePrestationADP TrancheAgePrestationADPCaution { get; set; }

        /// <summary>
        /// Obtient ou modifie le libellé de l'assurance de personne
        /// </summary>
        string AssuranceDePersonneLibelle { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant global TTC de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantGlobalTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant par période TTC de l'assurance de personne
        /// </summary>
        double? AssuranceDePersonneMontantParPeriodeTTC { get; set; }

        /// <summary>
        /// Obtient ou modifie le frais de dossier
        /// </summary>
        FraisDossier FraisDossier { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le montant forfaitaire des frais de dossier est un frais modifié par le moteur de tarification
        /// </summary>
        bool FraisDossierIsFraisModifie { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant forfaitaire des frais de dossier
        /// </summary>
        double FraisDossierMontantForfaitaire { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant forfaitaire saisi des frais de dossier.
        /// Il s'agit du montant choisi par l'apporteur.
        /// </summary>
        double? FraisDossierMontantForfaitaireSaisi { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant maximum saisi des frais de dossier.
        /// Il s'agit du montant choisi par l'apporteur.
        /// </summary>
        double? FraisDossierMontantMaxiFraisSaisi { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant minimum saisi des frais de dossier.
        /// Il s'agit du montant choisi par l'apporteur.
        /// </summary>
        double? FraisDossierMontantMiniFraisSaisi { get; set; }

        /// <summary>
        /// Obtient ou modifie le taux saisi des frais de dossier.
        /// Il s'agit du taux choisi par l'apporteur.
        /// </summary>
        double? FraisDossierTauxFraisSaisi { get; set; }

        /// <summary>
        /// Obtient ou modifie la catégorie affairre
        /// </summary>
        string CategorieAffaireCode { get; set; }

        /// <summary>
        /// Obtient ou modifie la marque commerciale
        /// </summary>
        string MarqueCommercialeCode { get; set; }

        /// <summary>
        /// Obtient ou modifie les paliers
        /// </summary>
        System.Collections.Generic.List<IPalier> Paliers { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier cible porte sur le budget
        /// </summary>
        bool? PalierCibleBudget { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier cible porte sur la durée
        /// </summary>
        bool? PalierCibleDuree { get; set; }

        /// <summary>
        /// Obtient ou modifie le numéro du palier cible
        /// </summary>
        int? PalierCibleNumero { get; set; }

        /// <summary>
        /// Obtient ou modifie le code du frais de gage
        /// </summary>
        string GageFraisGageCode { get; set; }

        /// <summary>
        /// Obtient ou modifie le code de la société de gestion
        /// </summary>
        string SocieteGestionCode { get; set; }

        /// <summary>
        /// Obtient ou modifie le code du réseau partenaire
        /// </summary>
        string ReseauCode { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant si la société de gestion a été forcée par un utilisateur
        /// </summary>
        bool EstSocieteGestionForcee { get; set; }

        /// <summary>
        /// Obtient ou modifie la valeur indiquant si le réseau a été forcé par un utilisateur
        /// </summary>
        bool EstReseauForcee { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant du rachat des loyers offerts
        /// </summary>
        double? LoyersOffertsMontant { get; set; }

        /// <summary>
        /// Obtient ou modifie le nombre de loyers offerts effectifs
        /// </summary>
        int? LoyersOffertsEffectifs { get; set; }

        /// <summary>
        /// Code de la politique prestation
        /// </summary>
        string CodePolitiquePrestation { get; set; }

        /// <summary>
        /// Code de la politique prestation promotionnelle
        /// </summary>
        string CodePolitiquePrestationPromo { get; set; }
    }
}
