using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Holds one computed tariff. The step list, the take-back commitment and the identifiers are
    /// never null after construction.
    /// </summary>
    public class TarifLocal : ITarif
    {
        private Pribenia.Telefi.Bo.Tarification.TarifIdentifiant _identifiants;
        /// <summary>
        /// Created once and exposed only through the getter, so callers fill this same list rather
        /// than replace it.
        /// </summary>
        private readonly List<IPalier> _paliers = new List<IPalier>();

        public TarifLocal()
        {
            // The take-back commitment has a private setter, so this is the only place it is
            // assigned. ACotationCYSATIX and ACotationPrevar read it.
            EngagementDeReprise = new EngagementRepriseLocal();
            // Starts from the empty identifier so readers never have to test Identifiants for
            // null.
            Identifiants = Pribenia.Telefi.Bo.Tarification.TarifIdentifiant.ObtenirTarifIdentifiantVide(null);
        }

        #region ITarif Members

        public bool AMontantAReintegrer { get; set; }

        [System.Obsolete]
        public bool ACotationCYSATIX
        {
            // This is true only when a quotation reply exists and carries a non-empty reference.
            // Each link is checked in turn, so a missing commitment or reply gives false instead
            // of throwing.
            get { return EngagementDeReprise != null && EngagementDeReprise.ReponseCotation != null && !string.IsNullOrEmpty(EngagementDeReprise.ReponseCotation.RefCotation);} 
        }

        public bool ACotationPrevar
        {
            get {
                // This is the same chain as ACotationCYSATIX but reads the Argus reference. The two
                // flags can differ for the same reply.
                return EngagementDeReprise != null && EngagementDeReprise.ReponseCotation != null
                       && !string.IsNullOrEmpty(EngagementDeReprise.ReponseCotation.RefCotationArgus);
            }
        }
        public bool AutreTiersPayeur { get; set; }
        public string CommentairesAgence { get; set; }
        public string CommentairesVendeur { get; set; }
        public string CodeProvenance { get; set; }
        public DateTime? DateCreation { get; set; }
        public DateTime? DateSignature { get; set; }
        public DateTime? DateTransfert { get; set; }
        public List<IEvaluationTarif> ListeEvaluation { get; set; }
        public int? Duree { get; set; }
        public IEngagementReprise EngagementDeReprise { get; private set; }
        public Guid GuidTarification { get; set; }
        public Pribenia.Telefi.Bo.Tarification.TarifIdentifiant Identifiants
        {
            get
            {
                return _identifiants;
            }
            set
            {
                // A null assignment is replaced by the empty identifier, which keeps the
                // never-null rule the constructor sets up.
                _identifiants = value ?? Pribenia.Telefi.Bo.Tarification.TarifIdentifiant.ObtenirTarifIdentifiantVide(null);
            }
        }
        public bool IsAffaireDematerialisee { get; set; }

        #region New members

        #region B2T 8.2 - La gestion dématerialisée des Microcrédits Telefi

        /// <summary>
        /// Gets or sets a value indicating whether this instance is asynchrone.
        /// </summary>
        /// <value><c>true</c> if this instance is asynchrone; otherwise, <c>false</c>.</value>
        /// <version>B.2 - V5</version>
        public bool EstAffaireVrAsynchrone { get; set; }

        #endregion B2T 8.2 - La gestion dématerialisée des Microcrédits Telefi

        #region TELEFI 5.3 - Restitution VR sur 53 - Asynchrone
        /// <summary>
        /// Gets or sets a value indicating whether [est affaire telefi4].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [est affaire telefi4]; otherwise, <c>false</c>.
        /// </value>
        /// <version>5.3</version>
        public bool EstAffaireTelefi4 { get; set; }
        #endregion TELEFI 5.3 - Restitution VR sur 53 - Asynchrone


        public bool IsDematClientEspaceDepotOuvert { get; set; }

        #endregion

        public string LibelleAssurances { get; set; }

        public double? MontantApportHT { get; set; }

        public double? MontantApportTTC { get; set; }

        public double? MontantDepotDeGarantie { get; set; }

        public double? MontantMensuelTAEA { get; set; }

        public double? MontantOptionAchatHT { get; set; }

        public double? MontantOptionAchatTTC { get; set; }

        public double? MontantPremierLoyerHT { get; set; }

        public double? MontantPremierLoyerTTC { get; set; }

        public double? MontantRepriseHT { get; set; }

        public double? MontantRepriseTTC { get; set; }

        public double? MontantTotalTAEA { get; set; }

        /// <summary>
        /// Unlike the other amounts, the loaned value is not nullable, so an unset value reads as 0
        /// rather than as absent.
        /// </summary>
        public double MontantValeurPreteeHT { get; set; }
        public double MontantValeurPreteeTTC { get; set; }

        /// <summary>
        /// Gets the niveau prix.
        /// </summary>
        /// <value>The niveau prix.</value>
        /// <version>5.0</version>
        public INiveauPrix NiveauPrix { get; set; }

        /// <summary>
        /// There is no setter, so the list can be changed but never swapped for another list or set
        /// to null.
        /// </summary>
        public List<IPalier> Paliers { get { return _paliers; } }
        /// <summary>
        /// This list is separate from Paliers and may be null, since nothing here initialises it.
        /// </summary>
        public List<IPalier> PaliersFinancierPourBO { get; set; }

        /// <summary>
        /// Gets or sets the produit commercial.
        /// </summary>
        /// <value>The produit commercial.</value>
        /// <version>Equipement Freemium B2T 8.10</version>
        public IProduitCommercial ProduitCommercial { get; set; }

        public IProduitFinancement ProduitFinancement { get; set; }

        public IProduitFinancier ProduitFinancier { get; set; }

        public IOrigineApport OrigineApport { get; set; }

        public IProvenance Provenance { get; set; }

        /// <summary>
        /// Gets the quantieme.
        /// </summary>
        /// <value>The quantieme.</value>
        /// <version>5.0</version>
        public IQuantieme Quantieme { get; set; }

        /// <summary>
        /// Seulement pour le prep, valeur uniquement utilisable coté back
        /// </summary>
        public string RestitutionCacher { get; set; }

        public IStructureFinanciere StructureFinanciere { get; set; }

        public double? TauxApportHT { get; set; }

        public double? TauxApportTTC { get; set; }

        public double? TauxBareme { get; set; }

        public double? TauxDepotDeGarantie { get; set; }

        public double? TauxOptionAchatHT { get; set; }

        public double? TauxOptionAchatTTC { get; set; }

        public double TauxPeriodique { get; set; }

        public double? TauxPremierLoyerHT { get; set; }

        public double? TauxPremierLoyerTTC { get; set; }

        public double? TauxRepriseHT { get; set; }

        public double? TauxRepriseTTC { get; set; }

        public string TauxSaisiCode { get; set; }

        #region B2T 8.12 - Maquettage des tarifs - Libellés des taux

        public double? TauxTAEA { get; set; }

        public double? TauxTAEG { get; set; }

        public double? TauxTAEGSaisi { get; set; }

        public double? TauxTAEGBareme { get; set; }

        public double? TauxTEG { get; set; }

        public double? TauxTEGSaisi { get; set; }

        public double? TauxTEGBareme { get; set; }

        public double? TauxTICA { get; set; }

        /// <summary>
        /// Gets or sets the TAUX TICA SAISI.
        /// </summary>
        /// <value>The TAUX TICA SAISI.</value> 
        /// <version>8.21</version>
        public double? TauxTICASaisi { get; set; }

        public double? TauxTICABareme { get; set; }

        public double? TauxPeriodeBareme { get; set; }

        public double? TauxMajorationER { get; set; }
        #endregion B2T 8.12 - Maquettage des tarifs - Libellés des taux

        /// <summary>
        /// Gets the tiers payeur.
        /// </summary>
        /// <value>The tiers payeur.</value>
        public IRoleTiers TiersPayeur { get; set; }

        /// <summary>
        /// The totals are plain doubles, so an uncomputed tariff shows 0 rather than a missing
        /// value.
        /// </summary>
        public double TotalAvecAssurance { get; set; }

        public double TotalAvecAssuranceHT { get; set; }

        public double TotalHorsAssurance { get; set; }

        public double TotalHorsAssuranceHT { get; set; }

        /// <summary>
        /// Gets or sets the type engagement reprise.
        /// </summary>
        /// <value>The type engagement reprise.</value>
        public ITypeEngagementReprise TypeEngagementReprise { get; set; }

        /// <summary>
        /// Gets or sets the type financement.
        /// </summary>
        /// <value>The type financement.</value>
        /// <version>5.0</version>
        public ITypeFinancement TypeFinancement { get; set; }

        public ITypeOptionAchat TypeOptionAchat { get; set; }
        public IEvaluationTarif Budget { get; set; }
        public IEvaluationTarif Indice_De_Confiance { get; set; }
        public IEvaluationTarif Avis { get; set; }
        public IEvaluationTarif DateEvaluation { get; set; }
        public IEvaluationTarif CorrelationEvaluationId { get; set; }

        /// <summary>
        /// The threshold depends on the product: 15000 for code "CRED" and 3000 for every other
        /// code. For example, a TTC contribution of 5000 requires an origin on a non-CRED product
        /// but not on CRED. A null MontantApportTTC makes both lifted comparisons false, so the
        /// result is false. ProduitFinancier must be set before this is read.
        /// </summary>
        public bool EstOrigineApportObligatoire
        {
            get { return (ProduitFinancier.Code == "CRED" && MontantApportTTC >= 15000)
                         || (ProduitFinancier.Code != "CRED" && MontantApportTTC >= 3000); }
        }

        #endregion
    }
}
