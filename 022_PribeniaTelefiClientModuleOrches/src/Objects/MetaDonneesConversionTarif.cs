/*
 * Stores what a saved tariff needs in order to be rebuilt after it is converted into a request.
 * This covers price and service policy codes, selected and presented services for the contractor,
 * co-contractor, guarantor and good, and personal-insurance age brackets. It also covers filing
 * fees, tiers, pledge fees, management company, network and free rents. Apart from three code
 * lists created in the constructor, every collection and reference starts as null, so readers must
 * expect missing values.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Données d'un tarif sauvegardé, conservées lors de sa conversion en demande pour être rechargées.
    /// </summary>
    public class MetaDonneesConversionTarif : IMetaDonneesConversionTarif
    {
        /// <summary>
        /// Constructeur : les listes de prestations sélectionnées par tiers sont alimentées au rechargement.
        /// </summary>
        public MetaDonneesConversionTarif()
        {
            // Only these three lists are created. PrestationsSelectionneesCodeBien, the four
            // PrestaPresentee lists and Paliers stay null until set. All setters are public, so
            // these three can still be replaced, null included.
            PrestationsSelectionneesCodeContractant = new List<ICodePrestatCodeNiveauPrix>();
            PrestationsSelectionneesCodeCoContractant = new List<ICodePrestatCodeNiveauPrix>();
            PrestationsSelectionneesCodeCaution = new List<ICodePrestatCodeNiveauPrix>();
        }

        public bool TarificationRechargee { get; set; }
        public TarificationAlertesManipulateur AlertesManipulateurRecharge { get; set; }
        public string CodePolitiquePrix { get; set; }
        /// <summary>
        /// Contractor, co-contractor and guarantor selections keep each service code with its price
        /// level. The good's selection, PrestationsSelectionneesCodeBien, holds bare code strings.
        /// </summary>
        public List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeContractant { get; set; }
        public List<PrestaPresentee> PrestaPresenteeContractant { get; set; }
        public List<string> PrestationsSelectionneesCodeBien { get; set; }
        public List<PrestaPresentee> PrestaPresenteeBien { get; set; }
        public List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeCoContractant { get; set; }
        public List<PrestaPresentee> PrestaPresenteeCoContractant { get; set; }
        public List<ICodePrestatCodeNiveauPrix> PrestationsSelectionneesCodeCaution { get; set; }
        public List<PrestaPresentee> PrestaPresenteeCaution { get; set; }
        public ITrancheAgePrestationADP TrancheAgePrestationADPContractant { get; set; }
        public ITrancheAgePrestationADP TrancheAgePrestationADPCoContractant { get; set; }
        public ITrancheAgePrestationADP TrancheAgePrestationADPCaution { get; set; }
        public string AssuranceDePersonneLibelle { get; set; }
        public double? AssuranceDePersonneMontantGlobalTTC { get; set; }
        public double? AssuranceDePersonneMontantParPeriodeTTC { get; set; }
        public FraisDossier FraisDossier { get; set; }
        public bool FraisDossierIsFraisModifie { get; set; }
        /// <summary>
        /// This amount is non-nullable and starts at 0, whereas the entered values below stay null
        /// until set.
        /// </summary>
        public double FraisDossierMontantForfaitaire { get; set; }
        public double? FraisDossierMontantForfaitaireSaisi { get; set; }
        public double? FraisDossierMontantMaxiFraisSaisi { get; set; }
        public double? FraisDossierMontantMiniFraisSaisi { get; set; }
        public double? FraisDossierTauxFraisSaisi { get; set; }
        public string CategorieAffaireCode { get; set; }
        public string MarqueCommercialeCode { get; set; }
        public List<IPalier> Paliers { get; set; }
        /// <summary>
        /// PalierCibleBudget, PalierCibleDuree and PalierCibleNumero are nullable, so an unset
        /// target stays null instead of false or 0.
        /// </summary>
        public bool? PalierCibleBudget { get; set; }
        public bool? PalierCibleDuree { get; set; }
        public int? PalierCibleNumero { get; set; }
        public string GageFraisGageCode { get; set; }
        public string SocieteGestionCode { get; set; }
        public string ReseauCode { get; set; }
        public bool EstSocieteGestionForcee { get; set; }
        public bool EstReseauForcee { get; set; }
        public double? LoyersOffertsMontant { get; set; }
        public int? LoyersOffertsEffectifs { get; set; }
        public string CodePolitiquePrestation { get; set; }
        public string CodePolitiquePrestationPromo { get; set; }
    }
}
