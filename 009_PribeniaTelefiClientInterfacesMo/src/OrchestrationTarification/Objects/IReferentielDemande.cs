using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Contient tous les référentiels d'une demande
    /// </summary>
    public interface IReferentielDemande
    {
        /// <summary>
        /// La liste des bases de modèles
        /// </summary>
        IList<IBaseModele> BasesModele { get; set; }

        /// <summary>
        /// Liste des origines d'apport
        /// </summary>
        IList<IOrigineApport> OrigineApport { get; set; }

        /// <summary>
        /// Liste des canaux commerciaux accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<ICanal> Canaux { get; set; }

        /// <summary>
        /// Liste des codes APE
        /// </summary>
        IList<ICodeAPE> CodesAPE { get; set; }

        /// <summary>
        /// La liste des énergies
        /// </summary>
        IList<IEnergie> Energies { get; set; }

        /// <summary>
        /// La liste des états du véhicule
        /// </summary>
        IList<IEtatVehicule> EtatsVehicule { get; set; }

        /// <summary>
        /// Liste des formes juridiques
        /// </summary>
        IList<IFormeJuridique> FormesJuridiques { get; set; }

        /// <summary>
        /// Liste des Frais de gage accessible
        /// </summary>
        IList<IFraisGage> FraisGage { get; set; }

        /// <summary>
        /// Liste des politique prix niveau prix possible.
        /// </summary>
        IList<PolitiquePrixNiveauPrix> ListPolitiquePrixNiveauPrix { get; set; }

        /// <summary>
        /// La liste des marques
        /// </summary>
        IList<IMarque> Marques { get; set; }

        /// <summary>
        /// Liste avec les marques sans panonceaux rouge
        /// </summary>
        IList<IMarque> MarquesPanonceau { get; set; }

        /// <summary>
        /// La liste des natures de bien
        /// </summary>
        IList<INatureBien> NaturesBien { get; set; }

        /// <summary>
        /// Liste des pays
        /// </summary>
        IList<IPays> Pays { get; set; }

        /// <summary>
        /// La classe contenant les autorisations sur les produits CI.
        /// </summary>
        IProduitFinancementAutorisationManager ProduitFinancementAutorisationManager { get; set; }

        /// <summary>
        /// Liste des produits commerciaux accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<IProduitCommercial> ProduitsCommerciaux { get; set; }

        /// <summary>
        /// Liste des produits financement accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<IProduitFinancement> ProduitsFinancement { get; set; }

        /// <summary>
        /// Liste des produits financiers accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<IProduitFinancier> ProduitsFinancier { get; set; }

        /// <summary>
        /// Liste des catégories professionnelles
        /// </summary>
        IList<IQuantieme> Quantiemes { get; set; }

        /// <summary>
        /// Référentien du tiers caution
        /// </summary>
        IReferentielTiers ReferentielCaution { get; }

        /// <summary>
        /// Référentien du tiers co-contractant
        /// </summary>
        IReferentielTiers ReferentielCoContractant { get; }

        /// <summary>
        /// Référentien du tiers contractant
        /// </summary>
        IReferentielTiers ReferentielContractant { get; }

        /// <summary>
        /// Liste des roles des clients tiers
        /// </summary>
        IList<IRoleTiers> RolesTiers { get; set; }

        /// <summary>
        /// La liste des situations immobilieres
        /// </summary>
        IList<ISituationImmobiliere> SituationImmobiliere { get; set; }

        /// <summary>
        /// La liste des structures financières
        /// </summary>
        IList<IStructureFinanciere> StructuresFinancieres { get; set; }

        /// <summary>
        /// Liste des types appel aux financements accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<ITypeApprocheFinancement> TypesApprocheFinancement { get; set; }

        /// <summary>
        /// La liste des types d'engagement de reprise
        /// </summary>
        IList<ITypeEngagementReprise> TypesEngagementReprise { get; set; }

        /// <summary>
        /// Liste des types filtre politique prix accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<ITypeFiltrePolitiquePrix> TypesFiltrePolitiquePrix { get; set; }

        /// <summary>
        /// Liste des types financement accessibles en fonction du réseau et du vendeur.
        /// </summary>
        IList<ITypeFinancement> TypesFinancement { get; set; }

        /// <summary>
        /// La liste des types d'usage
        /// </summary>
        IList<ITypeUsage> TypesUsage { get; set; }

        /// <summary>
        /// La liste des vendeurs
        /// </summary>
        IList<VendeurEKIP> Vendeurs { get; set; }

        /// <summary>
        /// la liste des villes
        /// </summary>
        IList<IVille> Villes { get; set; }

        /// <summary>
        /// la liste des villes pour les RCS
        /// </summary>
        IList<IVilleRCS> VillesRCS { get; set; }
    }
}
