/*
 * Holds the client-side state of one financing request and exposes it through IDemande. The
 * constructor checks its two dependencies and builds the tiers, asset, tariff, seller and metadata
 * objects up front, giving the three tiers their roles from the referential repository. Two
 * getters compare the stored trade-in quote with the current tariff and asset values, dating the
 * comparison either by the application clock or by the quote's own pricing date, depending on the
 * status. Other methods swap the contractant and co-contractant, read category and contractant
 * codes, and look up a rate from the repository's parameter container by business category.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    public class DemandeLocal : IDemande
    {
        /// <summary>
        /// Clock read by the quote checks below; injected rather than taken from DateTime.Now.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Supplies tiers roles, relation types, status comparisons and parameters to the
        /// constructor, the quote checks, the swap and the rate lookup.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Generated once per instance and read-only, so two requests built with identical data
        /// still have distinct identifiers.
        /// </summary>
        public Guid IdLocal { get; } = Guid.NewGuid();
        /// <summary>
        /// Both arguments are checked before any part is built, so a null dependency fails with
        /// ArgumentNullException rather than a later NullReferenceException.
        /// </summary>
        public DemandeLocal(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
        {
            ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException(nameof(applicationDateTime));
            ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));

            // Bien and Tarif are created here, which is what lets the quote getters dereference
            // them without null checks; Evaluations is not created and stays null until assigned.
            ReferentielDemande = new ReferentielDemandeLocal();
            // Each tiers receives the same clock and its own role object;
            // PermuteContratantCoContractant later exchanges two of these roles.
            Contractant = new TiersLocal(ApplicationDateTime, referentielRepository.RolesTiers.Contractant);
            CoContractant = new TiersLocal(ApplicationDateTime, referentielRepository.RolesTiers.CoContractant);
            Caution = new TiersLocal(ApplicationDateTime, referentielRepository.RolesTiers.Caution);
            Bien = new BienLocal();

            MetaDonneesConfigurationBien = new MetaDonneesConfigurationBien();
            Tarif = new TarifLocal();
            MetaDonneesEngagementReprise = new MetaDonneesEngagementReprise();
            MetaDonneesVentilationApport = new MetaDonneesVentilationApport();
            MetaDonneesMoteurFinancier = new MetaDonneesMoteurFinancier();
            MetaDonneesPolitiquePrix = new MetaDonneesPolitiquePrix();
            MetaDonneesPolitiquePrestation = new MetaDonneesPolitiquePrestation();
            MetaDonneesSocieteGestion = new MetaDonneesSocieteGestion();
            MetaDonneesServiceGestionnaire = new MetaDonneesServiceGestionnaire();
            MetaDonneesReseau = new MetaDonneesReseau();
            MetaDonneesMontantOptionAchat = new MetaDonneesMontantOptionAchat();
            MetaDonneesConversionTarif = new MetaDonneesConversionTarif();
            MetaDonneesValidation = new MetaDonneesValidation();
            MetaDonneesVendeur = new MetaDonneesVendeur();
            MetaDonneesMarqueCommerciale = new MetaDonneesMarqueCommerciale();
            // Vendeur and VendeurFM get separate VendeurLocal instances, so changing one does not
            // affect the other.
            Vendeur = new VendeurLocal();
            VendeurFM = new VendeurLocal();
            VendeurExterne = new VendeurExterneLocal();
            FiltreRechercheModele = new FiltreRechercheModele();
            MetaDonneesNote = new MetaDonneesNote();
            MetaDonneesMandat = new MetaDonneesMandat();
            MetaDonneesGage = new MetaDonneesGage();
            MetaDonneesQuestionnaireSante = new MetaDonneesQuestionnaireSante();
        }

        public Concession Apporteur { get; set; }
        /// <summary>
        /// Bien, the tiers and Tarif have protected setters, so only this class or a derived one
        /// can replace the objects; callers change their contents instead.
        /// </summary>
        public BienLocal Bien { get; protected set; }
        public double? BudgetSouhaitee { get; set; }
        public ICanal Canal { get; set; }
        public TiersConseiller Conseiller { get; set; }
        public IOrigine Origine { get; set; }
        public string OrigineApport { get; set; }
        public IList<IEvaluationTarif> Evaluations { get; set; }
        public ICampagne Campagne { get; set; }
        public bool DoitChargerModeleArgusComplet { get; set; }
        public bool DoitChargerModeleSiv { get; set; }
        public IDescriptifCampagne DescriptifCampagne { get; set; }
        public TiersLocal Caution { get; protected set; }
        public TiersLocal CoContractant { get; protected set; }
        public TiersLocal Contractant { get; protected set; }
        public IDevise Devise { get; set; }
        public int? DureeSouhaitee { get; set; }
        public bool EstContractantPartage { get; set; }
        public bool? EstCotationCYSATIXValide
        {
            get
            {
                // The code passed to the comparison is null when the asset has no referential
                // model.
                string codeCysatix = Bien.AModeleReferentiel ? Bien.Modele.CYSATIXCode : null;
                // Defaults to the current application time; once the status is transferred to
                // agency or beyond and the quote has input data, the quote's DateTarification is
                // used instead, so the date matches the one the quote was priced with.
                DateTime dateRemboursement = ApplicationDateTime.Now;
                if (ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(Statut)
                    && Tarif.EngagementDeReprise.ReponseCotation != null
                    && Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees != null)
                    dateRemboursement = Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.DateTarification;
                // Any difference in duration, trade-in mileage, option, accessory or purchase
                // amounts, model code or date makes the quote invalid; a missing trade-in mileage
                // is compared as 0.
                if (!Tarif.EngagementDeReprise.ReponseCotation.EstDansLeMemeContexte(
                    Tarif.Duree,
                    (double)Tarif.EngagementDeReprise.KilometrageReprise.GetValueOrDefault(),
                    Bien.MontantOptionsHT,
                    Bien.MontantAccessoireHT,
                    codeCysatix,
                    dateRemboursement,
                    Bien.MontantPrixAchatHT))
                {
                    return false;
                }
                // Only reached when the context matches; the result is then true exactly when the
                // tariff's financial product equals the one on the trade-in commitment, so this
                // getter returns only true or false.
                return Tarif.ProduitFinancier.Equals(Tarif.EngagementDeReprise.ProduitFinancier);
            }
        }

        /// <summary>
        /// Same check as above for the Prevar quote. It also compares the purchase price and the
        /// odometer mileage, and the model code is taken from the model's Code instead of its CYSATIX
        /// code.
        /// </summary>
        public bool? EstCotationPrevarValide
        {
            get
            {
                // si la cotation n'est pas prise, inutile d'aller plus loin
                if (!Tarif.ACotationPrevar) return null;

                // The model's Code is converted to text here; the comparison receives null when no
                // referential model is set.
                string codeCysatix = Bien.AModeleReferentiel ? Bien.Modele.Code.ToString() : null;
                DateTime dateRemboursement = ApplicationDateTime.Now;
                if (ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(Statut)
                    && Tarif.EngagementDeReprise.ReponseCotation != null
                    && Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees != null)
                    dateRemboursement = Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.DateTarification;
                // Same comparison as above with the odometer mileage added as an eighth argument.
                if (!Tarif.EngagementDeReprise.ReponseCotation.EstDansLeMemeContexte(
                    Tarif.Duree,
                    (double)Tarif.EngagementDeReprise.KilometrageReprise.GetValueOrDefault(),
                    Bien.MontantOptionsHT,
                    Bien.MontantAccessoireHT,
                    codeCysatix,
                    dateRemboursement,
                    Bien.MontantPrixAchatHT,
                    (double)Bien.KilometrageCompteur))
                {
                    return false;
                }
                bool retour = Tarif.ProduitFinancier.Equals(Tarif.EngagementDeReprise.ProduitFinancier);
                // The non-short-circuit & evaluates both Equals calls; the result is true only if
                // both the financial product and the commitment type match.
                retour = retour & Tarif.TypeEngagementReprise.Equals(Tarif.EngagementDeReprise.TypeEngagementReprise);

                return retour;
            }
        }

        public bool EstUnDossierScrivener { get; set; }
        public IFiltreRechercheModele FiltreRechercheModele { get; set; }
        public TiersCGA Fournisseur { get; set; }
        public TiersGestionnaire Gestionnaire { get; set; }
        public bool IbanPourMandatAChange { get; set; }
        public bool InformationsBancairesInvalides { get; set; }
        public TiersIntermediaireVente IntermediaireVente { get; set; }
        public bool IsAffaireEnCoursDeModif { get; set; }
        public IMarche Marche { get; set; }
        public IMetaDonneesConfigurationBien MetaDonneesConfigurationBien { get; set; }
        public IMetaDonneesConversionTarif MetaDonneesConversionTarif { get; protected set; }
        public IMetaDonneesEngagementReprise MetaDonneesEngagementReprise { get; protected set; }
        public IMetaDonneesGage MetaDonneesGage { get; protected set; }
        public IMetaDonneesMandat MetaDonneesMandat { get; protected set; }
        public IMetaDonneesMarqueCommerciale MetaDonneesMarqueCommerciale { get; protected set; }
        public IMetaDonneesMontantOptionAchat MetaDonneesMontantOptionAchat { get; protected set; }
        public IMetaDonneesMoteurFinancier MetaDonneesMoteurFinancier { get; protected set; }
        public IMetaDonneesNote MetaDonneesNote { get; protected set; }
        public IMetaDonneesPolitiquePrestation MetaDonneesPolitiquePrestation { get; protected set; }
        public IMetaDonneesPolitiquePrix MetaDonneesPolitiquePrix { get; protected set; }
        public IMetaDonneesReseau MetaDonneesReseau { get; protected set; }
        public IMetaDonneesSocieteGestion MetaDonneesSocieteGestion { get; protected set; }
        public IMetaDonneesServiceGestionnaire MetaDonneesServiceGestionnaire { get; protected set; }
        public IMetaDonneesValidation MetaDonneesValidation { get; protected set; }
        public IMetaDonneesVendeur MetaDonneesVendeur { get; protected set; }
        public IMetaDonneesVentilationApport MetaDonneesVentilationApport { get; protected set; }
        public IMetaDonneesQuestionnaireSante MetaDonneesQuestionnaireSante { get; protected set; }
        public double MontantApport { get; set; }
        public double MontantPremierLoyer { get; set; }
        public string PolitiquePrestationPossibleCode { get; set; }
        public string PolitiquePrixPossibleCode { get; set; }
        public string Preconisation { get; set; }
        public ReferentielDemandeLocal ReferentielDemande { get; set; }
        public TiersCGA Repreneur { get; set; }

        /// <summary>
        /// Modèle du véhicule choisi. 
        /// Null si aucun modèle n'a été choisi
        /// </summary>
        public IModelesSIV ModelesSiv { get; set; }

        public IStatut Statut { get; set; }
        public TarifLocal Tarif { get; protected set; }
        public bool TiersPayeurPourMandatAChange { get; set; }
        public ITypeApprocheFinancement TypeApprocheFinancement { get; set; }
        public Utilisateur Utilisateur { get; set; }
        public Personnalisation Personnalisation { get; set; }
        public IVendeur Vendeur { get; set; }
        public IVendeur VendeurFM { get; set; }
        public IVendeur VendeurExterne { get; set; }
        public string ImmatriculationRecherche { get; set; }

        /// <summary>
        /// Permet de connaître l'état de la signature électronique de la Demande.
        /// </summary>
        public bool IsSignatureElectroniqueTerminee { get; set; }
        /// <summary>
        /// Explicit IDemande members return the concrete local objects under their interface types,
        /// so after a swap, callers reading through IDemande see the new contractant and
        /// co-contractant.
        /// </summary>
        IBien IDemande.Bien => Bien;

        ICaution IDemande.Caution => Caution;

        ICoContractant IDemande.CoContractant => CoContractant;

        IContractant IDemande.Contractant => Contractant;

        IReferentielDemande IDemande.ReferentielDemande => ReferentielDemande;

        ITarif IDemande.Tarif => Tarif;

        /// <summary>
        /// Swaps the two tiers objects: the former contractant becomes co-contractant and takes
        /// over the former co-contractant's active flag, couple flag and relation type, while the
        /// caution's couple flag is reset to false.
        /// </summary>
        public void PermuteContratantCoContractant()
        {
            var myContractant = Contractant;
            var myCoContractant = CoContractant;

            ((ICoContractant)myContractant).EstActive = ((ICoContractant)myCoContractant).EstActive;
            ((ICoContractant)myContractant).EstEnCoupleAvecContractant = ((ICoContractant)myCoContractant).EstEnCoupleAvecContractant;
            // The relation is inverted because it is now seen from the other side: ascendant
            // becomes descendant and descendant becomes ascendant, and any other type is kept.
            // Example: a co-contractant linked as ASCENDANT makes the former contractant
            // DESCENDANT.
            ITypeRelationTiers tmpLienContractant = ((ICoContractant)myCoContractant).TypeRelationTiers;

            if (ReferentielRepository.TypesRelationTiers.EstAscendant(tmpLienContractant))
                tmpLienContractant = ReferentielRepository.TypesRelationTiers.DESCENDANT;
            else if (ReferentielRepository.TypesRelationTiers.EstDescendant(tmpLienContractant))
                tmpLienContractant = ReferentielRepository.TypesRelationTiers.ASCENDANT;

            ((ICoContractant)myContractant).TypeRelationTiers = tmpLienContractant;
            ((ICaution)Caution).EstEnCoupleAvecContractant = false;

            // Roles are reassigned on the objects before the properties are exchanged, so each
            // object carries the role matching the slot it ends up in.
            myCoContractant.RoleTiers = ReferentielRepository.RolesTiers.Contractant;
            myContractant.RoleTiers = ReferentielRepository.RolesTiers.CoContractant;

            Contractant = myCoContractant;
            CoContractant = myContractant;

            // When bank details exist, the account holder is renamed to the new contractant's
            // short label; without bank details nothing is changed.
            if (Contractant.CoordonneesBancaires != null)
                Contractant.CoordonneesBancaires.Titulaire = Contractant.LibelleCourt;
        }

        /// <summary>
        /// Returns false when the service metadata is null or its flag is absent.
        /// </summary>
        public bool AUnServiceDeGestionADA()
        {
            return MetaDonneesServiceGestionnaire?.EstServiceDeGestionADA ?? false;
        }

        /// <summary>
        /// Exact, case-sensitive comparison on the origin code; a null canal gives false.
        /// </summary>
        public bool ACanalReezocar()
        {
            return Canal != null && Canal.OrigineCode == "REEZO";
        }

        /// <summary>
        /// Null-safe: returns null if the prestation metadata or its category is missing.
        /// </summary>
        public string GetCategorieAffaire()
        {
            return MetaDonneesPolitiquePrestation?.CategorieAffaire?.Value;
        }

        /// <summary>
        /// Null-safe: returns null if there is no contractant or no contractant type.
        /// </summary>
        public string GetTypeContractant()
        {
            return Contractant?.TypeContractant?.CodeTypeTiers;
        }

        /// <summary>
        /// Maps a category code to a rate held in the parameter container; MD04 and MD05 share the
        /// same LLD parameter. Any other code, including null, matches no case and returns 0, for
        /// example GetTauxDecoteReezocar("XX99") gives 0.
        /// </summary>
        public double GetTauxDecoteReezocar(string categorieAffaire)
        {
            double decoteReezocar = 0;

            switch(categorieAffaire)
            {
                case "LA10":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLA10.GetValue<double>();
                    break;
                case "LA11":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLA11.GetValue<double>();
                    break;
                case "MD04":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLLD.GetValue<double>();
                    break;
                case "MD05":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLLD.GetValue<double>();
                    break;
                case "LA08":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLA08.GetValue<double>();
                    break;
                case "LA07":
                    decoteReezocar = ReferentielRepository.ParametreContainer.TauxPlafonnementValeurRepriseReezocarLA07.GetValue<double>();
                    break;
            }
            return decoteReezocar;
        }
    }
}
