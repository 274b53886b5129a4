/*
 * Declares the single entry point a client uses to drive the pricing of a request. Initialisation
 * receives the start data. Grouped commands then edit the asset, the financing paliers, notes,
 * beneficial owners, prestations, the health questionnaire and transfer settings. Method names
 * carry their area as a prefix, such as GestionBien, GestionMoteurFinancier or GestionPrestation.
 * Most commands return void, so a caller reads state back through GetDemande or GetTarifBO, or
 * listens to Changed.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services
{
    public interface IOrchestrateurTarification
    {
        /// <summary>
        /// A plain EventHandler carries no detail of what changed, so subscribers have to reread
        /// the request themselves.
        /// </summary>
        event System.EventHandler Changed;

        void GestionBienConfigurationDemarrer();

        /// <summary>
        /// IRechercheBienResultat, declared with the business service objects, is the search result
        /// that GestionBienInitialiseBien takes.
        /// </summary>
        void GestionBienDefinirIdentificationBien(IIdentificationBien identificationBien);

        void GestionBienInitialiseBien(IRechercheBienResultat rechercheBienResultat);

        void GestionBienInitialiserModeleComplet();

        void GestionBienModeleAjouterAccessoire(Accessoire accessoire);

        void GestionBienModeleCalculerEcotaxe(List<EcoTaxe> listEcotaxe);

        void GestionBienModeleAjouterOption(OptionChoisie option);

        void GestionBienModeleAnnulerConfiguration();

        void GestionBienModeleInitialiserOptionsEtEquipements(List<Option> options, List<Equipement> equipements);

        void GestionBienModeleSupprimerAccessoire(Accessoire accessoire);

        void GestionBienModeleSupprimerOption(OptionChoisie option);

        void GestionBienReinitialisationBien(IBaseModele baseModele);

        /// <summary>
        /// Hands out the provider that exposes Demande and the level-3 pricing to the financial
        /// engine.
        /// </summary>
        IMoteurFinancierContextProvider GestionMoteurFinancierGetMoteurFinancierContextProvider();

        /// <summary>
        /// The palier commands name a tier only by palierIndex, so a caller has to take that index
        /// from the current request state.
        /// </summary>
        void GestionMoteurFinancierPalierAfficherVRIntermediaire(int palierIndex, bool afficher);

        void GestionMoteurFinancierPalierDefinitDureeCible(int palierIndex);

        void GestionMoteurFinancierPalierDefinitMontantCible(int palierIndex);

        void GestionMoteurFinancierPalierFusionner(int palierIndex);

        void GestionMoteurFinancierPalierGetValeurArgusFinPalier(int palierIndex);

        void GestionMoteurFinancierPalierModifierDuree(int palierIndex, int duree);

        void GestionMoteurFinancierPalierModifierMontant(int palierIndex, double montant);

        void GestionMoteurFinancierPalierModifierMontantVRIntermediaire(int palierIndex, double montant);

        void GestionMoteurFinancierPalierScinder(int palierIndex);

        /// <summary>
        /// Takes a Note and returns one, so the caller has the object the orchestrator gives back.
        /// </summary>
        Bo.Tarification.Note GestionNotesAjouterNote(Bo.Tarification.Note note);

        IList<Bo.Tarification.Note> GestionNotesGetListeNotes();

        /// <summary>
        /// The argument is nullable, so the signature lets a caller pass no type. In
        /// TypeBeneficiairesEffectifs several names share one value; for example, PersonnePhysique
        /// and BeneficiairesEffectifsConnus both equal PersonnesPhysiques. A switch or a comparison
        /// on the value therefore cannot tell those names apart.
        /// </summary>
        void GestionBeneficiairesEffectifsModificationType(TypeBeneficiairesEffectifs? type);

        /// <summary>
        /// The compiler infers TValue from both the path and the value. The value therefore has to
        /// match the type of the property the expression points to.
        /// </summary>
        void GestionBeneficiairesEffectifsModificationInformationAutreSociete<TValue>(Expression<Func<IBeneficiaireEffectifPersonneMorale, TValue>> path, TValue value);

        /// <summary>
        /// Creates a new natural-person beneficial owner and returns it. The index-based methods
        /// below then address entries by position.
        /// </summary>
        IBeneficiaireEffectifPersonnePhysique GestionBeneficiairesEffectifsAjouterNouveau();

        void GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(int index);

        void GestionBeneficiairesEffectifsModificationEstDirigeant(int index, bool estDirigeant);

        void GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif<TValue>(int index, Expression<Func<IBeneficiaireEffectifPersonnePhysique, TValue>> path, TValue value);

        /// <summary>
        /// Property paths are typed Func&lt;T, object&gt;. A path to a value-type property
        /// therefore arrives wrapped in a Convert node, and a reader of these expressions must
        /// unwrap it.
        /// </summary>
        ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>> GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(int index, IEnumerable<Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> propertiesPaths);

        /// <summary>
        /// Each prestation command names its target by a prestation code together with an
        /// ITypeApplicationPrestation. The last string gives the chosen couverture, franchise,
        /// garantie or niveau de prix.
        /// </summary>
        void GestionPrestationCouvertureSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string couvertureCode);

        void GestionPrestationFranchiseSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string franchiseCode);

        void GestionPrestationGarantieSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string garantieCode);

        void GestionPrestationNiveauPrixSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string niveauPrixCode);

        /// <summary>
        /// Une prestation ne peut être déselectionnée que si elle est liée à un package et que celui-ci est lui-même sélectionné.
        /// </summary>
        void GestionPrestationPrestationDeselectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation);

        void GestionPrestationPrestationOptionnelleDeselectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string prestationOptionnelleCode);

        void GestionPrestationPrestationOptionnelleSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string prestationOptionnelleCode);

        /// <summary>
        /// estPackagePrestation is passed in with the selection. Per the note on
        /// GestionPrestationPrestationDeselectionne, this package link governs whether the
        /// prestation can later be deselected.
        /// </summary>
        void GestionPrestationPrestationSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, bool estPackagePrestation);

        void GestionPrestationTrancheAgeADPSelectionne(string prestationCode, ITypeApplicationPrestation typeApplicationPrestation, string trancheAgeCode);

        /// <summary>
        /// Same path-list pattern as the beneficial-owner metadata, but rooted at IDemande.
        /// </summary>
        ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> GestionProprietesGetMetaDonnees(IEnumerable<Expression<Func<IDemande, object>>> propertiesExpression);

        void GestionQuestionnaireSanteGereResultat(Bo.Tarification.ResultatNecessiteQuestionnaireSante resultat);

        /// <summary>
        /// Takes the request as an argument rather than using the current one, so any IDemande can
        /// be checked.
        /// </summary>
        Bo.Tarification.DemandeNecessiteQuestionnaireSante GestionQuestionnaireSanteObtenirQuestionnaireSanteDemande(IDemande demande);

        void GestionTransfertDossierGenereDepassementKilometrageParDefaut();

        /// <summary>
        /// The index picks one excess-charge entry; the nullable kilometrage and montant let a
        /// value be left empty.
        /// </summary>
        void GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(int? kilometrage, int index);

        void GestionTransfertDossierModificationMontantFraisExcedentaire(double? montant, int index);

        IDemande GetDemande();

        Bo.Tarification.TarifBOWrapper GetTarifBO();

        void Initialisation(IOrchestrateurTarificationDonneesInitialisation donneesInitialisation);

        /// <summary>
        /// Unlike the generic setters above, the value is an object, so the compiler does not check
        /// that it matches the property in the expression.
        /// </summary>
        void NotifyPropertyChange(Expression<Func<IDemande, object>> expression, object value);

        void PermutationContractantCocontractant();

        /// <summary>
        /// PeutPermuterContractantCocontractant reports whether the swap is possible. The interface
        /// does not force a caller to check it before calling PermutationContractantCocontractant.
        /// </summary>
        bool PeutPermuterContractantCocontractant();

        /// <summary>
        /// SetCotationCYSATIX and SetCotationPrevar take the same ReponseCotation type; only the
        /// method chosen says which source the answer came from.
        /// </summary>
        void SetCotationCYSATIX(ReponseCotation reponseCotation);

        void SetCotationPrevar(ReponseCotation reponseCotation);

        void SetValiditeControleBancaireContractant(bool estValide);
    }
}
