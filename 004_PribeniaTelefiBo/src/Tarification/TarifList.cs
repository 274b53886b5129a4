/*
 * Holds one row of a tariff list as a flat record that can be serialized as a data contract. It is
 * filled either property by property or through a long positional constructor. That constructor
 * copies the raw values, turns the amount and rate strings into doubles via ToNullableDouble, and
 * folds several nullable alert flags into a TarifListEtats snapshot through CalculeEtats.
 * GetTarifIdentifiant turns the row into a TarifIdentifiant, taking the project-mode display from
 * the user. GetBienDetails builds the asset description line, and shows the prices only in project
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Common.Utils;

namespace Pribenia.Telefi.Bo.Tarification
{
	/// <summary>
	/// DebuggerDisplay only shapes how the debugger shows an instance; the empty DataContract
	/// namespace puts the serialized elements in no XML namespace.
	/// </summary>
	[DebuggerDisplay("TarifList[IdTarification='{IdTarification}' / NoAffaire='{NoAffaire}' / Contractant='{Contractant}' / CodeTiersApporteur='{CodeTiersApporteur}'")]
	[DataContract(Namespace = "")]
	public class TarifList
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="TarifList"/> sans valeur.
		/// </summary>
		public TarifList()
		{
		}

		/// <summary>
		/// Minimal row carrying only the id and status code; every other property keeps its
		/// default, so Etats stays null and the amounts stay 0.
		/// </summary>
		public TarifList(long idTarification, string codeStatut)
		{
			IdTarification = idTarification;
			CodeStatut = codeStatut;
		}

		/// <summary>
		/// Arguments are positional and many neighbours share a type (runs of strings, bools and
		/// bool?), so a swapped pair still compiles and silently lands in the wrong property; keep
		/// the parameter order exactly when adding or moving one. The nullable alert flags that are
		/// not stored directly are read only to build Etats.
		/// </summary>
		public TarifList(long idTarification, long? idProjet, string codeStatut, string raisonSociale, string contractant
			, DateTime? dateTarification, int? dureeFinancement, string bien, string codeReferenceExterne, string noAffaire
			, string codeTiersApporteur, string raisonSocialeApporteur, DateTime? dateStatut, string montantAFinancer
			, string pourcentageVRF, string prixAchatTTC, string prixAchatHT
			, string codeProduitFinancier, string codeProduitCommercial, string codeAgenceProduction, string codeServiceGestionOrigine
			, string codeServiceGestion, DateTime? dateModification, string codeLoginCreation
			, DateTime? dateTransfertEkip, bool isReviseeAgence, bool isDemandeSansSuiteConcession, bool isProcessOuiDef, string codeLoginModification
			, string gestionnaire, bool estEligibleOffreElectronique, bool isOffreElectroniqueSignee
			, string tauxTAEG, string tauxTICA, string codeProvenance, string codeSocieteGestion
			, DateTime? datePrevueTransfertAutomatique, bool isAffaireEnCoursDeModif, bool isGage, bool isAffaireDematerialisee
			, string numeroAffaireTherefore, string libellePreco, string libellePrecoAgence, bool? alertePieceDeposee
			, bool? alerteNouvellePieceDeposee, bool? alerteDossierDematComplet, string alerteStatutAchivage
			, string alertePrecoGage, bool? alerteEligibleDematClient, bool? alerteEligibleSE, bool? alerteDematClientStatutEspace
			, bool? alerteDematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive
			, bool? alerteParcoursSEEnLigne, bool? alertePieceIdentiteRefusee, string codeOrigine
			, bool? alerteEstVAD, bool? seOptinCommencementExecution, bool isSignatureElectroniqueInvalidee, DateTime? dateDemandePaiement
			)
		{
			IdTarification = idTarification;
			IdProjet = idProjet;
			NoAffaire = noAffaire;
			CodeStatut = codeStatut;
			CodeSocieteGestion = codeSocieteGestion;
			RaisonSociale = raisonSociale;
			Contractant = contractant;
			DateTarification = dateTarification;
			DureeFinancement = dureeFinancement;
			Bien = bien;
			CodeTiersApporteur = codeTiersApporteur;
			IsProcessOuiDef = isProcessOuiDef;
			DateDemandePaiement = dateDemandePaiement;
			RaisonSocialeApporteur = raisonSocialeApporteur;
			DateStatut = dateStatut;
			MontantAFinancer = ToNullableDouble(montantAFinancer).GetValueOrDefault();
			PourcentageVRF = pourcentageVRF;
			PrixAchatTTC = ToNullableDouble(prixAchatTTC).GetValueOrDefault();
			PrixAchatHT = ToNullableDouble(prixAchatHT).GetValueOrDefault();
			CodeProduitFinancier = codeProduitFinancier;
			CodeProduitCommercial = codeProduitCommercial;
			CodeAgenceProduction = codeAgenceProduction;
			CodeServiceGestionOrigine = codeServiceGestionOrigine;
			CodeServiceGestion = codeServiceGestion;
			DateModification = dateModification;
			CodeLoginCreation = codeLoginCreation;
			CodeLoginModification = codeLoginModification;
			DateTransfertEkip = dateTransfertEkip;
			IsReviseeAgence = isReviseeAgence;
			IsDemandeSansSuiteConcession = isDemandeSansSuiteConcession;
			Gestionnaire = gestionnaire;
			EstEligibleOffreElectronique = estEligibleOffreElectronique;
			IsOffreElectroniqueSignee = isOffreElectroniqueSignee;
			IsSignatureElectroniqueInvalidee = isSignatureElectroniqueInvalidee;
			// Rates, unlike the amounts above, stay null when no value was given, so a missing
			// TAEG or TICA can be told apart from a zero rate.
			TauxTAEG = ToNullableDouble(tauxTAEG);
			TauxTICA = ToNullableDouble(tauxTICA);
			CodeProvenance = codeProvenance;
			DatePrevueTransfertAutomatique = datePrevueTransfertAutomatique;
			CodeReferenceExterne = codeReferenceExterne;
			IsAffaireEnCoursDeModif = isAffaireEnCoursDeModif;
			IsFlgGage = isGage;
			IsAffaireDematerialisee = isAffaireDematerialisee;
			NumeroAffaireTherefore = numeroAffaireTherefore;
			// Herite de la methode precedente pour minimiser la régression
			Etats = CalculeEtats(IsOffreElectroniqueSignee, IsAffaireDematerialisee, alertePieceDeposee.GetValueOrDefault(false)
				, alerteNouvellePieceDeposee.GetValueOrDefault(false), alerteDossierDematComplet.GetValueOrDefault(false)
				, alerteDematClientStatutEspace.GetValueOrDefault(false), isDemandeSansSuiteConcession, codeStatut);
			// Etats above is computed once from the constructor arguments; setting
			// IsOffreElectroniqueSignee or IsAffaireDematerialisee later does not refresh it.
			// StatutArchivage goes through the ToEnum helper with EStatutArchivage.Aucun passed as
			// the fallback.
			StatutArchivage = alerteStatutAchivage.ToEnum(EStatutArchivage.Aucun);
			LibellePreco = libellePreco;
			LibellePrecoAgence = libellePrecoAgence;
			AlertePrecoGage = alertePrecoGage;
			AlerteEligibleDematClient = alerteEligibleDematClient;
			AlerteEligibleSE = alerteEligibleSE;
			AlerteDematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive = alerteDematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive;
			AlertePieceIdentiteRefusee = alertePieceIdentiteRefusee;
			AlerteParcoursSEEnLigne = alerteParcoursSEEnLigne;
			CodeOrigine = codeOrigine;
			SEOptinCommencementExecution = seOptinCommencementExecution;
			AlerteEstVAD = alerteEstVAD;
		}

		#region Propriétés persistantes

		/// <summary>
		/// Not assigned by either constructor, like ContractantVille, Echeancier,
		/// IsSignatureElectroniqueTerminee, EstAffaireVrAsync and StatutMandat; these keep their
		/// defaults unless set through the property.
		/// </summary>
		[DataMember]
		public virtual ActionsPossibles ActionsPossibles { get; set; }

		[DataMember]
		public virtual string CodeLoginCreation { get; set; }

		[DataMember]
		public virtual string CodeLoginModification { get; set; }

		[DataMember]
		public virtual DateTime? DateTransfertEkip { get; set; }

		/// <summary>
		/// Nullable here but read with GetValueOrDefault when a TarifIdentifiant is built, so a
		/// missing id becomes 0 there.
		/// </summary>
		[DataMember]
		public virtual long? IdTarification { get; set; }

		[DataMember]
		public virtual long? IdProjet { get; set; }

		[DataMember]
		public virtual string NoAffaire { get; set; }

		[DataMember]
		public virtual string NumeroAffaireTherefore { get; set; }

		[DataMember]
		public virtual string CodeTiersApporteur { get; set; }

		[DataMember]
		public virtual string RaisonSocialeApporteur { get; set; }

		[DataMember]
		public virtual string RaisonSociale { get; set; }

		[DataMember]
		public virtual string Contractant { get; set; }

		[DataMember]
		public virtual string ContractantVille { get; set; }

		[DataMember]
		public virtual DateTime? DateTarification { get; set; }

		[DataMember]
		public virtual DateTime? DateStatut { get; set; }

		[DataMember]
		public virtual int? DureeFinancement { get; set; }

		[DataMember]
		public virtual string Bien { get; set; }

		[DataMember]
		public virtual string CodeStatut { get; set; }

		[DataMember]
		public virtual string CodeSocieteGestion { get; set; }

		/// <summary>
		/// Unlike TauxTAEG and TauxTICA, the amounts are plain doubles: the full constructor stores
		/// 0 when the source string was null or empty.
		/// </summary>
		[DataMember]
		public virtual double MontantAFinancer { get; set; }

		[DataMember]
		public virtual string PourcentageVRF { get; set; }

		[DataMember]
		public virtual string Echeancier { get; set; }

		[DataMember]
		public virtual double PrixAchatTTC { get; set; }

		[DataMember]
		public virtual double PrixAchatHT { get; set; }

		[DataMember]
		public virtual DateTime? DateModification { get; set; }

		[DataMember]
		public virtual string CodeProduitFinancier { get; set; }

		[DataMember]
		public virtual string CodeProduitCommercial { get; set; }

		[DataMember]
		public virtual string CodeAgenceProduction { get; set; }

		[DataMember]
		public virtual string CodeServiceGestionOrigine { get; set; }

		[DataMember]
		public string CodeServiceGestion { get; set; }

		[DataMember]
		public bool IsReviseeAgence { get; set; }

		[DataMember]
		public virtual bool IsProcessOuiDef { get; set; }

		[DataMember]
		public virtual bool IsDemandeSansSuiteConcession { get; set; }

		[DataMember]
		public virtual string Gestionnaire { get; set; }

		[DataMember]
		public virtual DateTime? DateDemandePaiement { get; set; }

		[DataMember]
		public virtual bool IsOffreElectroniqueSignee { get; set; }

		[DataMember]
		[Obsolete("[REFACTO-DEMAT-LOT4] Ce flag indique que l'offre peut être signée électroniquement: sera déplacé dans un avenir proche au niveau des alertes!")]
		public virtual bool EstEligibleOffreElectronique { get; set; }

		[DataMember]
		public virtual bool IsSignatureElectroniqueInvalidee { get; set; }

		[DataMember]
		[Obsolete("[REFACTO-DEMAT-LOT4] Ce flag indique que l'offre a été au bout du processus de signaure électronique: sera supprimé car n'est pas alimenté depuis la table tarif et remplacé par le flag de la table tarif (IsOffreElectroniqueSignee)!")]
		public virtual bool IsSignatureElectroniqueTerminee { get; set; }

		[DataMember]
		[Obsolete("[REFACTO GAGES] Remplacé par les alerte", false)]
		public virtual bool? IsFlgGage { get; set; }

		[DataMember]
		public virtual double? TauxTAEG { get; set; }

		[DataMember]
		public virtual double? TauxTICA { get; set; }

		[DataMember]
		public virtual string CodeProvenance { get; set; }

		[DataMember]
		public DateTime? DatePrevueTransfertAutomatique { get; set; }

		[DataMember]
		public virtual string CodeReferenceExterne { get; set; }

		[DataMember]
		public virtual bool IsAffaireEnCoursDeModif { get; set; }

		[DataMember]
		public virtual bool IsAffaireDematerialisee { get; set; }

		/// <summary>
		/// Snapshot built by CalculeEtats in the full constructor; it stays null after the other
		/// two constructors.
		/// </summary>
		[DataMember]
		public virtual TarifListEtats Etats { get; set; }

		[DataMember]
		public virtual EStatutArchivage StatutArchivage { get; set; }

		[DataMember]
		public virtual string LibellePreco { get; set; }

		[DataMember]
		public virtual string LibellePrecoAgence { get; set; }

		[DataMember]
		public virtual string AlertePrecoGage { get; set; }

		[DataMember]
		public virtual bool? AlerteEligibleDematClient { get; set; }

		[DataMember]
		public virtual bool? AlerteDematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive { get; set; }

		[DataMember]
		public virtual bool? AlerteEligibleSE { get; set; }

		[DataMember]
		public virtual bool? AlerteParcoursSEEnLigne { get; set; }

		[DataMember]
		public virtual bool? AlertePieceIdentiteRefusee { get; set; }

		[DataMember]
		public virtual bool EstAffaireVrAsync { get; set; }

		[DataMember]
		public string CodeOrigine { get; set; }

		[DataMember]
		public string StatutMandat { get; set; }

		[DataMember]
		public bool? AlerteEstVAD { get; set; }

		[DataMember]
		public bool? SEOptinCommencementExecution { get; set; }

		#endregion

		#region Méthodes virtuelles

		/// <summary>
		/// A null user counts as not being in project mode, so the identifier's ToString never
		/// appends the project id. The conversion itself maps a null IdTarification to 0.
		/// </summary>
		public virtual TarifIdentifiant GetTarifIdentifiant(Utilisateur utilisateur)
		{
			bool estModeProjet = (utilisateur != null && utilisateur.IsActif_ModeProjet);
			return TarifIdentifiant.GetTarifIdentifiant(this, estModeProjet);
		}

		/// <summary>
		/// Builds "Bien (ref)" and, in project mode, adds both purchase prices. For example, Bien
		/// "Voiture", CodeReferenceExterne "R1", TTC 12000 and HT 10000 give "Voiture (R1) - 12000€
		/// TTC / 10000€ HT" in project mode and "Voiture (R1)" otherwise.
		/// </summary>
		public virtual string GetBienDetails(Utilisateur utilisateur)
		{
			var buffer = new StringBuilder(256);
			if (!string.IsNullOrEmpty(Bien))
			{
				buffer.Append(Bien);
			}
			if (utilisateur.IsActif_ModeProjet)
			{
				if (!string.IsNullOrEmpty(CodeReferenceExterne))
				{
					// The separating space is added only when the buffer already holds more than
					// one character, so a missing Bien yields "(R1)" with no leading space.
					if (buffer.Length > 1)
						buffer.Append(' ');
					buffer.Append('(')
						.Append(CodeReferenceExterne)
						.Append(')');
				}

				// The same guard comes before the price part: with neither Bien nor reference, the
				// line starts directly with "- ".
				if (buffer.Length > 1)
					buffer.Append(' ');
				// Prices go through StringBuilder.Append(double), which formats with the current
				// culture, so decimals may show a comma, for example 12000.5 as "12000,5" under
				// French settings.
				buffer.Append("- ")
					.Append(PrixAchatTTC)
					.Append("€ TTC")
					.Append(" / ")
					.Append(PrixAchatHT)
					.Append("€ HT");
			}
			else
			{
				if (!string.IsNullOrEmpty(CodeReferenceExterne))
				{
					if (buffer.Length > 1)
						buffer.Append(' ');
					buffer.Append('(')
						.Append(CodeReferenceExterne)
						.Append(')');
				}
			}
			return buffer.ToString();
		}

		#endregion

		#region Private

		/// <summary>
		/// Accepts either decimal separator by swapping commas for dots before parsing with the
		/// invariant culture, so "7,25" and "7.25" both give 7.25. Null or empty input returns
		/// null.
		/// </summary>
		private static double? ToNullableDouble(string number)
		{
			double? result = null;
			if (!string.IsNullOrEmpty(number))
			{
				number = number.Replace(",", ".");
				result = Convert.ToDouble(number, CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// Folds the dematerialisation alerts into one TarifListEtats. The piece state takes the
		/// first match in this order: complete file, then deposited plus new piece, then deposited
		/// piece, otherwise none. For example, pieceDeposee and nouvellePieceDeposee true with
		/// dossierComplet false give AuMoinsUnePieceDeposeeAEtudier, and dossierComplet true wins
		/// whatever the other two are.
		/// </summary>
		private static TarifListEtats CalculeEtats(bool isOffreElectroniqueSignee, bool isAffaireDematerialisee, bool alertePieceDeposee, bool alerteNouvellePieceDeposee
			, bool alerteDossierDematComplet, bool alerteDematClientStatutEspace, bool isDemandeSansSuiteConcession, string codeStatut)
		{
			var etats = new TarifListEtats
			{
				EstSigneeElectroniquement = isOffreElectroniqueSignee,
				EstDematerialisee = isAffaireDematerialisee,
				DematerialiseeClientEspaceOuvert = alerteDematClientStatutEspace,
				EtatPiecesDeposees = TarifListEtatPiecesDeposees.AucunePieceDeposee
			};
			if (alerteDossierDematComplet)
				etats.EtatPiecesDeposees = TarifListEtatPiecesDeposees.DossierComplet;
			else if (alertePieceDeposee & alerteNouvellePieceDeposee)
				etats.EtatPiecesDeposees = TarifListEtatPiecesDeposees.AuMoinsUnePieceDeposeeAEtudier;
			else if (alertePieceDeposee)
				etats.EtatPiecesDeposees = TarifListEtatPiecesDeposees.AuMoinsUnePieceDeposee;

			// The agency flag needs a pending request and a status other than "T900", compared
			// ordinally and case-sensitively; a null codeStatut counts as different, so the flag
			// is set.
			if (isDemandeSansSuiteConcession && !string.Equals(codeStatut, "T900"))
				etats.EstDemandePassageSansSuiteAgence = true;

			// The contributor flag mirrors the request flag with no status check, so with status
			// "T900" only this one of the two flags is true.
			etats.EstDemandePassageSansSuiteApporteur = isDemandeSansSuiteConcession;

			return etats;
		}

		#endregion
	}
}
