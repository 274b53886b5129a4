/*
 * Declares the contract through which the montage-dossier screens read and change one business
 * case built around an IDemande. Members are grouped by name prefix: comparison slots, the bien,
 * the financial engine's paliers, notes, bénéficiaires effectifs, prestations, tiers, transfert,
 * screen validation and saving. Most mutators return void. The only feedback the contract offers
 * after them is the Changed event and reading Demande or GetDemande again. Queries answer with a
 * bool, a collection or out parameters. IUrlFichePrestationCommercialeResult at the end pairs a
 * lookup's URL with an error flag and message.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    /// <summary>
    /// IGestionnaireAffaireFactory.Create returns this type when given a Tarification02ViewModel.
    /// </summary>
    public interface IGestionnaireAffaire
    {
        /// <summary>
        /// Plain EventHandler: the event carries no detail of what changed, so a subscriber has to
        /// re-read the properties it shows.
        /// </summary>
        event EventHandler Changed;

        /// <summary>
        /// All four properties are get-only, so state changes go through the methods below and not
        /// through setters.
        /// </summary>
        ActionsPossibles ActionsPossibles { get; }
        IDemande Demande { get; }
        IMontageDossierMode MontageDossierMode { get; }
        bool PeutUtiliserFonctionsExpertes { get; }

        /// <summary>
        /// Comparison slots are addressed by an int index, and ComparatifGetTarifs returns
        /// TarifBOWrapper values keyed by int.
        /// </summary>
        bool ComparatifASauvegarder(int index);
        IDictionary<int, TarifBOWrapper> ComparatifGetTarifs();
        void ComparatifRestaureTarif(int index);
        void ComparatifSauvegarder(int index);

        /// <summary>
        /// Gives two results, the bool return and the out list of error messages, which C# requires
        /// the implementation to assign before returning.
        /// </summary>
        bool DemandeControleDonneesBancaires(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers, out List<string> messageErreur);
        void DoitChangerTypeEngagementRepriseEnModeDeconnecte();
        /// <summary>
        /// These three overloads are picked at compile time by argument type. A bare null argument
        /// does not compile because all three parameter types are reference types, so the caller
        /// needs a typed variable or a cast.
        /// </summary>
        bool DoitExclureEnModeDeconnecte(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.IProduitFinancement produitFinancement);
        bool DoitExclureEnModeDeconnecte(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeFinancement typeFinancement);
        bool DoitExclureEnModeDeconnecte(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification.ITypeEngagementReprise typeEngagementReprise);
        bool DoitValiderTouteLaTarificationPourSauvegarder();
        void EditerDevisTarificationEnCours(int dureeValidite);
        void EditerDocumentsContractuels();
        void EditerPortePrixTarificationEnCours(List<string> optionsCode);
        /// <summary>
        /// Unlike the void LancerCotationPrevar further down, this returns its
        /// Bo.Biens.ReponseCotation to the caller.
        /// </summary>
        Bo.Biens.ReponseCotation EstimerEngagementReprisePrevar();
        bool EstTarificationEligibleDematClient();
        bool EstTarificationEligibleSignatureElectronique();
        bool EstTarificationEnCoursImprimable();
        bool EstTarificationEnCoursSauvegardee();
        bool EstTarificationEnCoursTransferableAgence();
        bool EstTarificationEnCoursTransfereeOuPlus();

        /// <summary>
        /// The three GestionBienPeutSelectionner queries answer for marque, gamme and modèle
        /// separately. The Ajouter and Supprimer pairs take the same Bo.Biens option or accessory
        /// type in both directions.
        /// </summary>
        void GestionBienConfigurationDemarrer();
        void GestionBienDefinirInitialisationBien(Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier.IIdentificationBien identificationBien);
        void GestionBienInitialiserModeleComplet();
        void GestionBienModeleAjouterAccessoire(Bo.Biens.Accessoire accessoire);
        void GestionBienModeleAjouterOption(Bo.Biens.OptionChoisie option);
        void GestionBienModeleConfigurationAnnuler();
        void GestionBienModeleInitialiserOptionsEtEquipements(Bo.Biens.InformationModeleBienCritere critere);
        void GestionBienModeleSupprimerAccessoire(Bo.Biens.Accessoire accessoire);
        void GestionBienModeleSupprimerOption(Bo.Biens.OptionChoisie option);
        bool GestionBienPeutSelectionnerMarque();
        bool GestionBienPeutSelectionnerGamme();
        bool GestionBienPeutSelectionnerModele();
        /// <summary>
        /// Retourne si les critères de filtre peuvent être utilisés.
        /// </summary>
        /// <returns>Un booléen permet de savoir si les critères de filtres apparaissent dans l'écran.</returns>
        bool GestionBienPeutUtiliserFiltres();
        void GestionBienRechercherBienFichierPlaque(Bo.Biens.BienRechercheCritere critere);
        void GestionBienReinitialisationBien(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IBaseModele baseModele);

        /// <summary>
        /// Each call after the context provider takes a palierIndex. Durations are int and amounts
        /// are double, so a decimal amount must be converted by the caller.
        /// </summary>
        void GestionMoteurFinancierDefinitMontantCible(int palierIndex);
        IMoteurFinancierContextProvider GestionMoteurFinancierGetMoteurFinancierContextProvider();
        void GestionMoteurFinancierPalierAfficherVRIntermediaire(int palierIndex, bool afficher);
        void GestionMoteurFinancierPalierFusionner(int palierIndex);
        void GestionMoteurFinancierPalierGetValeurArgusFinPalier(int palierIndex);
        void GestionMoteurFinancierPalierModifierDuree(int palierIndex, int duree);
        void GestionMoteurFinancierPalierModifierMontant(int palierIndex, double montant);
        void GestionMoteurFinancierPalierModifierMontantVRIntermediaire(int palierIndex, double montant);
        void GestionMoteurFinancierPalierScinder(int palierIndex);

        /// <summary>
        /// Returns a Note rather than void, and the contract does not say whether it is the same
        /// instance as the one passed in.
        /// </summary>
        Note GestionNoteAjouterNote(Note note);
        IList<Note> GestionNoteGetListeNotes();
        IList<Note> GestionNoteGetListeNotesProjet();

        /// <summary>
        /// The parameter is TypeBeneficiairesEffectifs?, so null is an accepted argument.
        /// </summary>
        void GestionBeneficiairesEffectifsModificationType(TypeBeneficiairesEffectifs? type);
        /// <summary>
        /// Generic setters take a property path as an expression tree plus a value. TValue is
        /// inferred from both, so passing a string value for an int property fails at compile time.
        /// </summary>
        void GestionBeneficiairesEffectifsModificationInformationAutreSociete<TValue>(System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonneMorale, TValue>> path, TValue value);
        /// <summary>
        /// Returns the new entry, while the int-index methods below address existing entries by
        /// position.
        /// </summary>
        IBeneficiaireEffectifPersonnePhysique GestionBeneficiairesEffectifsAjouterNouveau();
        void GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(int index);
        void GestionBeneficiairesEffectifsModificationEstDirigeant(int index, bool estDirigeant);
        void GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif<TValue>(int index, System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonnePhysique, TValue>> path, TValue value);
        /// <summary>
        /// Requests metadata for several IBeneficiaireEffectifPersonnePhysique properties of the
        /// entry at index in one call. The metadata comes back in one
        /// ExpressionPropertyMultiTypeContainer.
        /// </summary>
        Infrastructure.Expressions.ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>> GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(int index, IEnumerable<System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> propertiesPaths);

        /// <summary>
        /// Each prestation call names its target by the pair prestationCode and
        /// typeApplicationPrestationCode. It then names the chosen couverture, franchise, garantie,
        /// niveau de prix, option or tranche d'âge by its own code.
        /// </summary>
        void GestionPrestationCouvertureSelectionne(string prestationCode, string typeApplicationPrestationCode, string couvertureCode);
        void GestionPrestationFranchiseSelectionne(string prestationCode, string typeApplicationPrestationCode, string franchiseCode);
        void GestionPrestationGarantieSelectionne(string prestationCode, string typeApplicationPrestationCode, string garantieCode);
        void GestionPrestationNiveauPrixSelectionne(string prestationCode, string typeApplicationPrestationCode, string niveauPrixCode);
        void GestionPrestationPrestationDeselectionne(string prestationCode, string typeApplicationPrestationCode, bool EstPackagePrestation);
        void GestionPrestationPrestationOptionnelleDeselectionne(string prestationCode, string typeApplicationPrestationCode, string prestationOptionnelleCode);
        void GestionPrestationPrestationOptionnelleSelectionne(string prestationCode, string typeApplicationPrestationCode, string prestationOptionnelleCode);
        void GestionPrestationPrestationSelectionne(string prestationCode, string typeApplicationPrestationCode, bool estPackagePresta);
        void GestionPrestationTrancheAgeADPSelectionne(string prestationCode, string typeApplicationPrestationCode, string trancheAgeCode);

        /// <summary>
        /// Follows the same metadata pattern as
        /// GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees, applied to IDemande
        /// properties.
        /// </summary>
        Infrastructure.Expressions.ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> GestionProprietesGetMetaDonnees(IEnumerable<System.Linq.Expressions.Expression<Func<IDemande, object>>> propertiesExpression);

        void GestionTiersDefinitModeEcran(Interfaces.Modules.Core.Objects.ModeEcran modeEcran);
        bool GestionTiersPeutUtiliserEcranUnifie();

        void GestionTransfertDossierGenereDepassementKilometrageParDefaut();
        /// <summary>
        /// Both setters take a nullable value and the index of the entry they target.
        /// </summary>
        void GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(int? kilometrage, int index);
        void GestionTransfertDossierModificationMontantFraisExcedentaire(double? montant, int index);
        void GestionTransfertDossierValideTransfert(RetourPreconisation retourPreconisation);

        /// <summary>
        /// Validation is keyed by EcranValidateurType. The out parameters mirror
        /// IEcranValidateur.PeutQuitterEcran, but the caller passes a screen type instead of an
        /// IDemande.
        /// </summary>
        bool GestionValidationEcransEstEcranValide(Services.GestionValidationEcrans.EcranValidateurType type);
        bool GestionValidationEcransPeutQuitterEcran(Services.GestionValidationEcrans.EcranValidateurType type, out bool peutAllerAEcranPrecedent, out bool peutAllerAEcranSuivant);
        bool GestionValidationEstBienValide();
        bool GestionValidationEstSignatureElectroniqueValide();
        /// <summary>
        /// The parameterless overload gives the caller no say over ignoreDemandeEnErreur, and the
        /// contract does not state which value it uses.
        /// </summary>
        bool GestionValidationEstTarificationValide();
        bool GestionValidationEstTarificationValide(bool ignoreDemandeEnErreur);
        bool GestionValidationEstTiersValide();

        /// <summary>
        /// Returns the same IDemande type as the Demande property, and the contract does not say
        /// whether both return the same object.
        /// </summary>
        IDemande GetDemande();
        /// <summary>
        /// Récupère l'url de la fiche produit de la prestation commerciale associée à la prestationCode en paramètre.
        /// </summary>
        /// <param name="prestationCommercialeCode">Code de la prestation commerciale souhaitée</param>
        IUrlFichePrestationCommercialeResult GetUrlFicheProduitPrestationCommerciale(string prestationCommercialeCode);

        /// <summary>
        /// Takes all start-up data in one GestionnaireAffaireDonneesInitialisation object.
        /// </summary>
        void Initialisation(GestionnaireAffaireDonneesInitialisation donneesInitialisation);
        void LancementCotationCYSATIX();
        void LancementNecessiteQuestionnaireSante();
        void LancerCotationPrevar();
        void MontageDossierModifierIntermediaireVente(string compte, string nom, string prenom, string telephone, string email);
        void MontageDossierGetTiersCGA(string tiersCGACode);
        /// <summary>
        /// This is the untyped counterpart of the generic setters. Because value is object, a
        /// mismatch with the property named by expression is not caught at compile time.
        /// </summary>
        void NotifyPropertyChange(System.Linq.Expressions.Expression<Func<IDemande, object>> expression, object value);

        /// <summary>
        /// Returns a sequence, so one IBAN can yield zero, one or several BIC strings.
        /// </summary>
        IEnumerable<string> ObtenirBicDepuisIban(string iban);
        IEnumerable<Bo.ReseauCommercial.AgentSG> FindAgentSG(string token);

        void PermuterTiers();
        bool PeutPermuterContractantCocontractant();
        bool PeutSauvegarderTarificationEnCours();

        /// <summary>
        /// This overload adds the flag peutSauvegarderSiTouteLaTarificationValide, which relates to
        /// DoitValiderTouteLaTarificationPourSauvegarder above.
        /// </summary>
        bool PeutSauvegarderTarificationEnCours(bool peutSauvegarderSiTouteLaTarificationValide);

        void SauvegarderTarification();
        /// <summary>
        /// Returns a TarifBOWrapper, the same type held in the comparison slots, where
        /// SauvegarderTarification returns nothing.
        /// </summary>
        TarifBOWrapper SauvegarderTarificationAvecRetour();
    }

    /// <summary>
    /// Read-only result of GetUrlFicheProduitPrestationCommerciale. It pairs HasError and
    /// MessageError with UrlFicheProduit, so a failed lookup is reported as data.
    /// </summary>
    public interface IUrlFichePrestationCommercialeResult
    {
        bool HasError { get; }
        string MessageError { get; }
        string UrlFicheProduit { get; }
    }
}
