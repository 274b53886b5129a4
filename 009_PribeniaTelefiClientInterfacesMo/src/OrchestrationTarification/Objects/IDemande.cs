/*
 * Declares the financing request that ties together the parties (contractant, co-contractant,
 * guarantor), the asset, the tariff, the commercial actors and a read-only metadata object for
 * each concern. Parties, asset, tariff and most metadata are get-only, so callers change their
 * contents rather than replace them, while actors, codes and choices are settable. A few methods
 * answer questions about the request, and one swaps contractant and co-contractant.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
	public interface IDemande
	{
		Concession Apporteur { get; set; }
		IBien Bien { get; }
		double? BudgetSouhaitee { get; set; }
		ICanal Canal { get; set; }
		TiersConseiller Conseiller { get; set; }
		IDescriptifCampagne DescriptifCampagne { get; set; }
		IOrigine Origine { get; set; }
		ICaution Caution { get; }
		bool DoitChargerModeleArgusComplet { get; set; }
		bool DoitChargerModeleSiv { get; set; }
		ICoContractant CoContractant { get; }
		IContractant Contractant { get; }
		IDevise Devise { get; set; }
		String OrigineApport { get; set; }
		int? DureeSouhaitee { get; set; }
		bool EstContractantPartage { get; set; }
		/// <summary>
		/// Nullable bools: null is a third state beside valid and invalid.
		/// </summary>
		bool? EstCotationCYSATIXValide { get; }
		bool? EstCotationPrevarValide { get; }
		bool EstUnDossierScrivener { get; set; }
		IFiltreRechercheModele FiltreRechercheModele { get; set; }
		TiersCGA Fournisseur { get; set; }
		TiersGestionnaire Gestionnaire { get; set; }
		///<summary>
		///doit on faire la demande d'edition de mandat?
		/// </summary>
		bool IbanPourMandatAChange { get; set; }
		/// <summary>
		/// Get-only Guid, so the local identifier cannot be reassigned through this interface.
		/// </summary>
		Guid IdLocal { get; }
		bool InformationsBancairesInvalides { get; set; }
		TiersIntermediaireVente IntermediaireVente { get; set; }
		bool IsAffaireEnCoursDeModif { get; set; }
		IMarche Marche { get; set; }
		IMetaDonneesConfigurationBien MetaDonneesConfigurationBien { get; set; }
		/// <summary>
		/// Every MetaDonnees object except MetaDonneesConfigurationBien is get-only; callers work
		/// on the instance they get back.
		/// </summary>
		IMetaDonneesConversionTarif MetaDonneesConversionTarif { get; }
		IMetaDonneesEngagementReprise MetaDonneesEngagementReprise { get; }
		IMetaDonneesGage MetaDonneesGage { get; }
		IMetaDonneesMandat MetaDonneesMandat { get; }
		IMetaDonneesMarqueCommerciale MetaDonneesMarqueCommerciale { get; }
		IMetaDonneesMontantOptionAchat MetaDonneesMontantOptionAchat { get; }
		IMetaDonneesMoteurFinancier MetaDonneesMoteurFinancier { get; }
		IMetaDonneesNote MetaDonneesNote { get; }
		IMetaDonneesPolitiquePrestation MetaDonneesPolitiquePrestation { get; }
		IMetaDonneesPolitiquePrix MetaDonneesPolitiquePrix { get; }
		IMetaDonneesReseau MetaDonneesReseau { get; }
		IMetaDonneesSocieteGestion MetaDonneesSocieteGestion { get; }
		IMetaDonneesServiceGestionnaire MetaDonneesServiceGestionnaire { get; }
		IMetaDonneesValidation MetaDonneesValidation { get; }
		IMetaDonneesVendeur MetaDonneesVendeur { get; }
		IMetaDonneesVentilationApport MetaDonneesVentilationApport { get; }
        IMetaDonneesQuestionnaireSante MetaDonneesQuestionnaireSante { get; }
        /// <summary>
        /// Plain code strings for the chosen prestation and price policies, kept beside their
        /// metadata objects.
        /// </summary>
        String PolitiquePrestationPossibleCode { get; set; }
		String PolitiquePrixPossibleCode { get; set; }
		String Preconisation { get; set; }
		IReferentielDemande ReferentielDemande { get; }
		TiersCGA Repreneur { get; set; }
		IModelesSIV ModelesSiv { get; set; }
		IStatut Statut { get; set; }
		ITarif Tarif { get; }
		///<summary>
		///les évaluations des clients ou caution
		/// </summary>
		IList<IEvaluationTarif> Evaluations { get; set; }
		///<summary>
		///doit on faire la demande d'edition de mandat?
		/// </summary>
		bool TiersPayeurPourMandatAChange { get; set; }
		ITypeApprocheFinancement TypeApprocheFinancement { get; set; }
		Utilisateur Utilisateur { get; set; }
		Personnalisation Personnalisation { get; set; }
		/// <summary>
		/// Three separate IVendeur slots, so one request can carry a seller, an FM seller and an
		/// external seller at once.
		/// </summary>
		IVendeur Vendeur { get; set; }
		IVendeur VendeurFM { get; set; }
        IVendeur VendeurExterne { get; set; }
		string ImmatriculationRecherche { get; set; }
        bool IsSignatureElectroniqueTerminee { get; set; }
		/// <summary>
		/// Contractant and CoContractant are get-only, so this is the declared way to exchange
		/// them.
		/// </summary>
		void PermuteContratantCoContractant();
        bool AUnServiceDeGestionADA();
        bool ACanalReezocar();
        /// <summary>
        /// Returns the affair category as a string, the type the last method takes as
        /// categorieAffaire, so the two calls can be chained.
        /// </summary>
        string GetCategorieAffaire();
        string GetTypeContractant();
        double GetTauxDecoteReezocar(string categorieAffaire);
    }
}
