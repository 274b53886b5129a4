using Pribenia.Telefi.Common.Utils;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Manipulateur de liste d'alertes des tarifications
    /// </summary>
    public class TarificationAlertesManipulateur
    {
        /// <summary>
        /// Obtient l’identifiant de la tarification
        /// </summary>
        private readonly long IdTarification;

        /// <summary>
        /// Dictionnaire des alertes connues et indexables par type name
        /// </summary>
        private readonly Dictionary<string, TarificationAlerte> ByTypeCode = new Dictionary<string, TarificationAlerte>();

        /// <summary>
        /// Construit une instance du manipulateur d'alertes pour la tarification
        /// </summary>
        /// <param name="idTarification">id de la tarification</param>
        /// <param name="tarificationAlertes">Liste des alertes connues à la création du manipulateur</param>
        public TarificationAlertesManipulateur(long idTarification, IList<TarificationAlerte> tarificationAlertes)
        {
            // The identifier is kept so that the placeholder alerts built by GetAlerte for absent
            // codes carry this pricing case's id, even though nothing has been loaded for them.
            IdTarification = idTarification;

            // Loading goes through Rafraichis, so the constructor and a later refresh follow the
            // same rules. A null list gives an empty index, null entries and entries without a
            // Type are skipped, and for a duplicate code the last entry wins.
            Rafraichis(tarificationAlertes);
        }

        /// <summary>
        /// Obtient l'alerte "Au moins un document deposé"
        /// </summary>
        public TarificationAlerte AuMoinsUnDocumentDepose
        {
            // GetAlerte never returns null. When no alert with this code is loaded, it returns a
            // new placeholder whose IdAlerte is null. Callers must therefore test existence
            // through AlerteExisteEnBase rather than compare the result to null.
            get { return GetAlerte("FLG_DOC_DEPOSE"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Au moins un document deposé"
        /// </summary>
        public bool AuMoinsUnDocumentDeposeAlerteExiste
        {
            get
            {
                TarificationAlerte alerte = this.AuMoinsUnDocumentDepose;
                // Existence means a loaded alert with a non-null IdAlerte. A placeholder from
                // GetAlerte always fails this test, so the property is false whenever the code was
                // absent from the last list given to Rafraichis.
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence et l'activité de l'alerte "Au moins un document deposé"
        /// </summary>
        public bool AuMoinsUnDocumentDeposeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.AuMoinsUnDocumentDepose;
                // The existence test comes first and && short-circuits, so Active is never read on
                // a placeholder. An absent alert and an inactive one both give false here.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Commentaire du premier fax d'accord"
        /// </summary>
        public TarificationAlerte CommentairePremierFaxAccord
        {
            // This comment alert is only exposed with an existence check. Its text is read by
            // callers through TextValue on the returned object.
            get { return GetAlerte("TXT_COMMENTAIRE_FAX1"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Commentaire du premier fax d'accord"
        /// </summary>
        public bool CommentairePremierFaxAccordExiste
        {
            get
            {
                TarificationAlerte alerte = this.CommentairePremierFaxAccord;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Commentaire du second fax d'accord"
        /// </summary>
        public TarificationAlerte CommentaireSecondFaxAccord
        {
            get { return GetAlerte("TXT_COMMENTAIRE_FAX2"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Commentaire du second fax d'accord"
        /// </summary>
        public bool CommentaireSecondFaxAccordExiste
        {
            get
            {
                TarificationAlerte alerte = this.CommentaireSecondFaxAccord;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Commentaire du troisième fax d'accord"
        /// </summary>
        public TarificationAlerte CommentaireTroisemeFaxAccord
        {
            get { return GetAlerte("TXT_COMMENTAIRE_FAX3"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Commentaire du troisième fax d'accord"
        /// </summary>
        public bool CommentaireTroisemeFaxAccordExiste
        {
            get
            {
                TarificationAlerte alerte = this.CommentaireTroisemeFaxAccord;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Affaire sans dépôt de documents client relancée"
        /// </summary>
        public TarificationAlerte DematAffaireSansDepotDocumentsClientRelancee
        {
            get { return GetAlerte("FLG_DMT_AR_SDD_EDC"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence et l'activité de l'alerte "Affaire sans dépôt de documents client relancée"
        /// </summary>
        public bool DematAffaireSansDepotDocumentsClientRelanceeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematAffaireSansDepotDocumentsClientRelancee;
                // Same pattern as the other EstActive properties: false when the code is absent,
                // otherwise the loaded alert's Active flag.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Affaire sans dépôt de documents client relancée"
        /// </summary>
        public bool DematAffaireSansDepotDocumentsClientRelanceeExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematAffaireSansDepotDocumentsClientRelancee;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Client central eligible au depot de documents dematérialisés"
        /// </summary>
        public TarificationAlerte DematClientEligible
        {
            get { return GetAlerte("FLG_DMT_CLI_ELI"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Client central eligible au depot de documents dematérialisés"
        /// </summary>
        public bool DematClientEligibleEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematClientEligible;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Client central eligible au depot de documents dematérialisés"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematClientEligibleExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematClientEligible;
                // Existence alone is reported here, whatever the Active flag holds. A loaded but
                // inactive alert still returns true.
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Client central ayant eu l'espace dépôt ouvert pour la première fois lors de la tarification"
        /// </summary>
        public TarificationAlerte DematClientEspaceDepotOuvert
        {
            get { return GetAlerte("FLG_DMT_CLI_ESP"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Client central ayant eu l'espace dépôt ouvert pour la première fois lors de la tarification"
        /// </summary>
        public bool DematClientEspaceDepotOuvertEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematClientEspaceDepotOuvert;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Client central ayant eu l'espace dépôt ouvert pour la première fois"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematClientEspaceDepotOuvertExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematClientEspaceDepotOuvert;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Date de première ouverture espace depot client"
        /// </summary>
        public TarificationAlerte DematDatePremiereOuvertureEspaceDepotClient
        {
            get { return GetAlerte("DAT_DMT_DPO_EDC"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Date de première ouverture espace depot client"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematDatePremiereOuvertureEspaceDepotClientExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematDatePremiereOuvertureEspaceDepotClient;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte premiere relance transfert Auto vers Ekip Premium
        /// </summary>
        public TarificationAlerte DatePremiereRelanceTransfertAutoEkip
        {
            get
            {
                // Unlike most codes here, this one has no FLG_, TXT_ or DAT_ prefix. The lookup is
                // an exact dictionary match on the code string, so the spelling must match the
                // loaded Type.Code character for character.
                return this.GetAlerte("DATE_PRE_RELANCE");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte premiere relance transfert Auto vers Ekip Premium
        /// </summary>
        public bool DatePremiereRelanceTransfertAutoEkipExiste
        {
            get
            {
                TarificationAlerte alerte = this.DatePremiereRelanceTransfertAutoEkip;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte seconde relance transfert Auto vers Ekip Premium
        /// </summary>
        public TarificationAlerte DateSecondeRelanceTransfertAutoEkip
        {
            get
            {
                // Exact-match lookup as for DATE_PRE_RELANCE. A code that differs only in case is
                // treated as absent.
                return this.GetAlerte("DATE_SEC_RELANCE");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte seconde relance transfert Auto vers Ekip Premium
        /// </summary>
        public bool DateSecondeRelanceTransfertAutoEkipExiste
        {
            get
            {
                TarificationAlerte alerte = this.DateSecondeRelanceTransfertAutoEkip;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "La demat d'une affaire est definie en API Thérefore + les conditions de la demat sont remplies"
        /// </summary>
        public TarificationAlerte DematDefinitAutomatiquement
        {
            get { return GetAlerte("FLG_DEMAT_AUTO"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "La demat d'une affaire est definie en API Thérefore + les conditions de la demat sont remplies"
        /// </summary>
        public bool DematDefinitAutomatiquementEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematDefinitAutomatiquement;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "La demat d'une affaire est definie en API Thérefore + les conditions de la demat sont remplies"
        /// </summary>
        public bool DematDefinitAutomatiquementExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematDefinitAutomatiquement;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Le dossier client est complet => Demat necessaire"
        /// </summary>
        public TarificationAlerte DematDossierClientComplet
        {
            get { return GetAlerte("FLG_DOC_CLI_COMP"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Le dossier client est complet => Demat necessaire"
        /// </summary>
        public bool DematDossierClientCompletEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierClientComplet;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Le dossier client est complet => Demat necessaire"
        /// </summary>
        public bool DematDossierClientCompletExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierClientComplet;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Type dossier est complet => Demat autorisée"
        /// </summary>
        public TarificationAlerte DematDossierComplet
        {
            get { return GetAlerte("FLG_DOC_COMPLET"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Type dossier est complet => Demat autorisée"
        /// </summary>
        public bool DematDossierCompletEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierComplet;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Type dossier est complet => Demat autorisée"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematDossierCompletExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierComplet;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Absence de Justificatifs identité ou Revenus alors que le dossier est demat"
        /// </summary>
        public TarificationAlerte DematDossierJustifsComplet
        {
            get { return GetAlerte("FLG_DOS_JUSTIFS_COMP"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Absence de Justificatifs identité ou Revenus alors que le dossier est demat"
        /// </summary>
        public bool DematDossierJustifsCompletEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierJustifsComplet;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Absence de Justificatifs identité ou Revenus alors que le dossier est demat"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematDossierJustifsCompletExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematDossierJustifsComplet;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Des justificatifs d'identité et de revenus sont attendus pour cette affaire, mais il manque au moins l'un des deux."
        /// </summary>
        public TarificationAlerte JustifsIdentiteRevenuComplets
        {
            get
            {
                return GetAlerte("FLG_JUST_ID_REV_COMP");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Des justificatifs d'identité et de revenus sont attendus pour cette affaire, mais il manque au moins l'un des deux."
        /// </summary>
        public bool JustifsIdentiteRevenuCompletsEstActive
        {
            get
            {
                TarificationAlerte alerte = this.JustifsIdentiteRevenuComplets;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Des justificatifs d'identité et de revenus sont attendus pour cette affaire, mais il manque au moins l'un des deux."
        /// </summary>
        public bool JustifsIdentiteRevenuCompletsExiste
        {
            get
            {
                TarificationAlerte alerte = this.JustifsIdentiteRevenuComplets;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Espace Depot Client a deja ete ouvert au moins une fois"
        /// </summary>
        public TarificationAlerte DematEspaceDepotClientAEteOuvertAuMoinsUneFois
        {
            get { return GetAlerte("FLG_DMT_EDC_AEO_AMUF"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Espace Depot Client a deja ete ouvert au moins une fois"
        /// </summary>
        public bool DematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive
        {
            get
            {
                TarificationAlerte alerte = this.DematEspaceDepotClientAEteOuvertAuMoinsUneFois;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Espace Depot Client a deja ete ouvert au moins une fois"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DematEspaceDepotClientAEteOuvertAuMoinsUneFoisExiste
        {
            get
            {
                TarificationAlerte alerte = this.DematEspaceDepotClientAEteOuvertAuMoinsUneFois;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Client a deja eu une signature electronique correcte"
        /// </summary>
        public TarificationAlerte EligibleSignatureElec
        {
            get
            {
                // The Existe and EstActive variants both read this alert through the same lookup,
                // so they can differ only by the Active flag.
                return GetAlerte("FLG_SE_ELI");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Client a deja eu une signature electronique correcte"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool EligibleSignatureElecClientExiste
        {
            get
            {
                TarificationAlerte alerte = this.EligibleSignatureElec;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Client a deja eu une signature electronique correcte"
        /// </summary>
        public bool EligibleSignatureElecEstActive
        {
            get
            {
                TarificationAlerte alerte = this.EligibleSignatureElec;
                // False when absent; otherwise the loaded Active flag.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Erreur lors de l'appel au web service GAGE"
        /// </summary>
        public TarificationAlerte ErreurGage
        {
            get { return GetAlerte("TXT_GAGE_ERREUR"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Erreur lors de l'appel au web service GAGE"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool ErreurGageExiste
        {
            get
            {
                TarificationAlerte alerte = this.ErreurGage;
                // Existence of the GAGE error alert. Its value is exposed separately through
                // StatutErreurGageValeur.
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Flex attendu"
        /// </summary>
        public TarificationAlerte OffreFlex
        {
            get { return GetAlerte("FLG_OFFRE_FLEX"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Flex attendu"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool OffreFlexExiste
        {
            get
            {
                TarificationAlerte alerte = this.OffreFlex;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Renouvelant Premium"
        /// </summary>
        public TarificationAlerte RenouvelantPremium
        {
            get { return GetAlerte("FLG_RVL_PREMIUM"); }
        }

        /// <summary>
        /// Obtient l'assertion sur le calcul de la préconisation d'un renouvelant premium
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool EstRenouvelantPremium
        {
            get
            {
                TarificationAlerte alerte = this.RenouvelantPremium;
                // Any loaded alert whose TextValue is not exactly "N" counts as premium. This
                // includes a null TextValue, an empty string, a lowercase "n" or any other text,
                // because the comparison is ordinal string inequality. An absent alert counts as
                // not premium.
                return this.AlerteExisteEnBase(alerte) && alerte.TextValue != "N";
            }
        }

        /// <summary>
        /// Obtient l'alerte "VAD"
        /// </summary>
        public TarificationAlerte VAD
        {
            get { return GetAlerte("FLG_VAD"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence et l'activité de l'alerte VAD
        /// </summary>
        public bool EstVAD
        {
            get
            {
                TarificationAlerte alerte = this.VAD;
                // The early return keeps Active from being read on a placeholder. The result is
                // therefore false both when the alert is absent and when it is inactive.
                if (!AlerteExisteEnBase(alerte))
                    return false;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Signature Electronqiue optin commencement d'execution"
        /// </summary>
        public TarificationAlerte SEOptinCommencementExecution
        {
            get { return GetAlerte("FLG_SE_DCE"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence et l'activité de l'alerte Signature Electronique optin commencement d'execution
        /// </summary>
        public bool SEOptinCommencementExecutionEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SEOptinCommencementExecution;
                // Same guard as EstVAD: an absent alert reads as false, not as an error.
                if (!AlerteExisteEnBase(alerte))
                    return false;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Renouvelant Premium" du co-emprunteur
        /// </summary>
        public TarificationAlerte RenouvelantPremiumCoEmprunteur
        {
            get { return GetAlerte("FLG_RVL_PREMIUM_CO"); }
        }

        /// <summary>
        /// Obtient l'assertion sur le calcul de la préconisation d'un renouvelant premium pour le co-emprunteur
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool EstRenouvelantPremiumCoEmprunteur
        {
            get
            {
                TarificationAlerte alerte = this.RenouvelantPremiumCoEmprunteur;
                // Same rule as EstRenouvelantPremium: a loaded alert with any TextValue other than
                // exactly "N", including null, gives true.
                return this.AlerteExisteEnBase(alerte) && alerte.TextValue != "N";
            }
            set
            {
                // The setter builds an alert object that is not stored anywhere. Assigning this
                // property leaves the index and every getter unchanged.
                new TarificationAlerte();
            }
        }

        /// <summary>
        /// Obtient l'alerte Lien Etablissement Financier
        /// </summary>
        public TarificationAlerte LienEtablissementFinancier
        {
            // The financial-institution alerts expose a three-state reading in addition to the
            // plain existence check.
            get { return GetAlerte("FLG_LIEN_ETAB_FIN"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte Lien Etablissement Financier
        /// </summary>
        public bool LienEtablissementFinancierExiste
        {
            get
            {
                TarificationAlerte alerte = this.LienEtablissementFinancier;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'exitence et l'activité de l'alerte Lien Etablissement Financier
        /// </summary>
        public bool? LienEtablissementFinancierActif
        {
            get
            {
                TarificationAlerte alerte = this.LienEtablissementFinancier;
                // Null is returned for an absent alert so callers can tell "not computed" apart
                // from "computed and inactive" (false). Callers must handle all three values.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Chiffre Affaire Etablissement Financier
        /// </summary>
        public TarificationAlerte ChiffreAffaireEtablissementFinancier
        {
            get { return GetAlerte("FLG_CA_ETAB_FIN"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte Chiffre Affaire Etablissement Financier
        /// </summary>
        public bool ChiffreAffaireEtablissementFinancierExiste
        {
            get
            {
                TarificationAlerte alerte = this.ChiffreAffaireEtablissementFinancier;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'exitence et l'activité de l'alerte Chiffre Affaire Etablissement Financier
        /// </summary>
        public bool? ChiffreAffaireEtablissementFinancierActif
        {
            get
            {
                TarificationAlerte alerte = this.ChiffreAffaireEtablissementFinancier;
                // Three-state result: null when absent, otherwise the loaded Active flag.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Nom Etablissement Financier Avec Lien Capitalistique
        /// </summary>
        public TarificationAlerte NomEtablissementFinancierAvecLienCapitalistique
        {
            // Distinct code from FLG_LIEN_ETAB_FIN. The TXT_ alert and the FLG_ alert are looked
            // up independently and may exist without each other.
            get { return GetAlerte("TXT_LIEN_ETAB_FIN"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte Nom Etablissement Financier Avec Lien Capitalistique
        /// </summary>
        public bool NomEtablissementFinancierAvecLienCapitalistiqueExiste
        {
            get
            {
                TarificationAlerte alerte = this.NomEtablissementFinancierAvecLienCapitalistique;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte Nom Etablissement Financier Avec Chiffre d'Affaire
        /// </summary>
        public TarificationAlerte NomEtablissementFinancierAvecChiffreAffaire
        {
            get { return GetAlerte("TXT_CA_ETAB_FIN"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte Nom Etablissement Financier Avec Chiffre d'Affaire
        /// </summary>
        public bool NomEtablissementFinancierAvecChiffreAffaireExiste
        {
            get
            {
                TarificationAlerte alerte = this.NomEtablissementFinancierAvecChiffreAffaire;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'exitence et l'activité de l'alerte Nom Etablissement Financier Avec Chiffre d'Affaire
        /// </summary>
        public bool? NomEtablissementFinancierAvecChiffreAffaireActif
        {
            get
            {
                TarificationAlerte alerte = this.NomEtablissementFinancierAvecChiffreAffaire;
                // Three-state result: null when absent, otherwise Active.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Etude du risque terminée mais dossier laissé en erreur"
        /// </summary>
        public TarificationAlerte EtudierRisque
        {
            get { return GetAlerte("FLG_RIS_ETU_ERREUR"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Etude du risque terminée mais dossier laissé en erreur"
        /// </summary>
        public bool EtudierRisqueEstActive
        {
            get
            {
                TarificationAlerte alerte = this.EtudierRisque;
                // False when absent, otherwise Active.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Etude du risque terminée mais dossier laissé en erreur"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool EtudierRisqueExiste
        {
            get
            {
                TarificationAlerte alerte = this.EtudierRisque;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Garantie prise chez un autre établissement"
        /// </summary>
        public TarificationAlerte GagePris
        {
            get { return GetAlerte("FLG_GAGE_PRIS"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Garantie prise chez un autre établissement"
        /// </summary>
        public bool GagePrisEstActive
        {
            get
            {
                TarificationAlerte alerte = this.GagePris;
                // False when absent, otherwise Active.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Garantie prise chez un autre établissement"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool GagePrisExiste
        {
            get
            {
                TarificationAlerte alerte = this.GagePris;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Preconisation gage ou non mais intention pourtant demandée"
        /// </summary>
        public TarificationAlerte IntentionGarantir
        {
            get { return GetAlerte("FLG_GAGE_INTENTION"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Preconisation gage ou non mais intention pourtant demandée"
        /// </summary>
        public bool IntentionGarantirEstActive
        {
            get
            {
                TarificationAlerte alerte = this.IntentionGarantir;
                // False when absent, otherwise Active.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Preconisation gage ou non mais intention pourtant demandée"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool IntentionGarantirExiste
        {
            get
            {
                TarificationAlerte alerte = this.IntentionGarantir;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Liste les documents SPIE qui doivent être générées et archivées dans Thérefore"
        /// </summary>
        public TarificationAlerte ListeDocumentsSPIEGeneree
        {
            get { return GetAlerte("FLG_LISTE_DOC"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Liste les documents SPIE qui doivent être générées et archivées dans Thérefore"
        /// </summary>
        public bool ListeDocumentsSPIEGenereeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.ListeDocumentsSPIEGeneree;
                // False when absent, otherwise Active.
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Liste les documents SPIE qui doivent être générées et archivées dans Thérefore"
        /// </summary>
        public bool ListeDocumentsSPIEGenereeExiste
        {
            get
            {
                TarificationAlerte alerte = this.ListeDocumentsSPIEGeneree;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Nouveau Commentaire Agence"
        /// </summary>
        public TarificationAlerte NouveauCommentaireAgence
        {
            get { return GetAlerte("FLG_NV_COM_AG"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Nouveau Commentaire Agence"
        /// </summary>
        public bool NouveauCommentaireAgenceEstActive
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireAgence;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Nouveau Commentaire Agence"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool NouveauCommentaireAgenceExiste
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireAgence;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Nouveau Commentaire Client"
        /// </summary>
        public TarificationAlerte NouveauCommentaireClient
        {
            get { return GetAlerte("FLG_NV_COM_CL"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Nouveau Commentaire Client"
        /// </summary>
        public bool NouveauCommentaireClientEstActive
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireClient;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Nouveau Commentaire Client"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool NouveauCommentaireClientExiste
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireClient;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Nouveau Commentaire Concession"
        /// </summary>
        public TarificationAlerte NouveauCommentaireConcession
        {
            get { return GetAlerte("FLG_NV_COM_CO"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence ET le status d'activité de l'alerte "Nouveau Commentaire Concession"
        /// </summary>
        public bool NouveauCommentaireConcessionEstActive
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireConcession;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Nouveau Commentaire Concession"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool NouveauCommentaireConcessionExiste
        {
            get
            {
                TarificationAlerte alerte = this.NouveauCommentaireConcession;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte dont le contenu de à l'identifiant therefore associé à l'affaire liè à la tarification
        /// </summary>
        public TarificationAlerte NumeroTherefore
        {
            // This alert carries a value in TextValue rather than a flag.
            get { return GetAlerte("TXT_DMT_NO_THEREFORE"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte dont le contenu de à l'identifiant therefore associé à l'affaire liè à la tarification
        /// </summary>
        public bool NumeroThereforeExiste
        {
            get
            {
                TarificationAlerte alerte = this.NumeroTherefore;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'identifiant Therefore de l'alerte associée à l'affaire liè à la tarification
        /// </summary>
        public string NumeroThereforeValeur
        {
            get
            {
                TarificationAlerte alerte = this.NumeroTherefore;
                // When absent, an empty string is returned instead of null, so callers can test
                // the value without a null check. A loaded alert returns its TextValue as stored,
                // which this code does not guard against null.
                if (!AlerteExisteEnBase(alerte))
                    return string.Empty;
                // The value is returned untrimmed and unconverted.
                return alerte.TextValue;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Nouveau document deposé"
        /// </summary>
        public TarificationAlerte NouveauDocumentDepose
        {
            get { return GetAlerte("FLG_NV_DOC"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence et l'activité de l'alerte "Nouveau document deposé"
        /// </summary>
        public bool NouveauDocumentDeposeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.NouveauDocumentDepose;
                return this.AlerteExisteEnBase(alerte) && alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Nouveau document deposé"
        /// </summary>
        public bool NouveauDocumentDeposeExiste
        {
            get
            {
                TarificationAlerte alerte = this.NouveauDocumentDepose;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Preconisation Gage"
        /// </summary>
        public TarificationAlerte PreconisationGage
        {
            get { return GetAlerte("TXT_GAGE_PRECO"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Preconisation Gage"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool PreconisationGageExiste
        {
            get
            {
                TarificationAlerte alerte = this.PreconisationGage;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Date de demande de paiement envoyée"
        /// </summary>
        public TarificationAlerte DateDeDemandeDePaiementEnvoyee
        {
            get
            {
                return GetAlerte("DAT_DEMAND_PAIEMENT");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'Alerte "Date de demande de paiement envoyée"
        /// </summary>
        /// <remarks>
        /// En effet cette alerte n'est calculée que si tous les autres check ont eu lieu. Sinon l'alerte n'est pas créée
        /// </remarks>
        public bool DateDeDemandeDePaiementEnvoyeeExiste
        {
            get
            {
                TarificationAlerte alerte = this.DateDeDemandeDePaiementEnvoyee;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient l'alerte "Identifiant de corrélation lead associé à l'affaire"
        /// </summary>
        public TarificationAlerte IdentifiantCorrelationLeadAssocieAffaire
        {
            get
            {
                // Despite its FLG_ prefix, this code is only tested for existence here. No Active
                // or value reading is offered.
                return GetAlerte("FLG_LEAD_ID");
            }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'Alerte "Identifiant de corrélation lead associé à l'affaire"
        /// </summary>
        public bool IdentifiantCorrelationLeadAssocieAffaireExiste
        {
            get
            {
                TarificationAlerte alerte = this.IdentifiantCorrelationLeadAssocieAffaire;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient la valeur de type enum de la  préconisation gage
        /// </summary>
        public EPreconisationGage PreconisationGageValeur
        {
            get
            {
                {
                    TarificationAlerte alerte = this.PreconisationGage;
                    // An absent alert maps to EPreconisationGage.Aucune without calling ToEnum.
                    // Aucune is also the default argument handed to ToEnum for loaded alerts.
                    if (!AlerteExisteEnBase(alerte))
                        return EPreconisationGage.Aucune;
                    // The conversion and its handling of text it cannot map belong to the ToEnum
                    // extension. The value passed as default is Aucune.
                    return alerte.TextValue.ToEnum(EPreconisationGage.Aucune);
                }
            }
        }

        /// <summary>
        /// Obtient l'alerte "Archivage"
        /// </summary>
        public TarificationAlerte StatutArchivage
        {
            get { return GetAlerte("TXT_ARCHI_STATUT"); }
        }

        /// <summary>
        /// Obtient l'assertion sur l'existence de l'alerte "Archivage"
        /// </summary>
        public bool StatutArchivageExiste
        {
            get
            {
                TarificationAlerte alerte = this.StatutArchivage;
                return this.AlerteExisteEnBase(alerte);
            }
        }

        /// <summary>
        /// Obtient la valeur de type enum de l'alerte statut Archivage
        /// </summary>
        public EStatutArchivage StatutArchivageValeur
        {
            get
            {
                {
                    TarificationAlerte alerte = this.StatutArchivage;
                    // An absent alert yields EStatutArchivage.Aucun.
                    if (!AlerteExisteEnBase(alerte))
                        return EStatutArchivage.Aucun;
                    // The TextValue is converted with Aucun as the default argument to ToEnum.
                    return alerte.TextValue.ToEnum(EStatutArchivage.Aucun);
                }
            }
        }


        /// <summary>
        /// Obtient la valeur de type enum de l'alerte statut Erreur Gage
        /// </summary>
        public EStatutErreurGage StatutErreurGageValeur
        {
            get
            {
                {
                    TarificationAlerte alerte = this.ErreurGage;
                    // This reads the same TXT_GAGE_ERREUR alert as ErreurGage and
                    // ErreurGageExiste, interpreting its text as a status.
                    if (!AlerteExisteEnBase(alerte))
                        return EStatutErreurGage.Aucun;
                    // Aucun is passed as the default for the conversion, matching the absent case
                    // above.
                    return alerte.TextValue.ToEnum(EStatutErreurGage.Aucun);
                }
            }
        }

        /// <summary>
        /// Obtient l'alerte "Date de demande d'affectation d'un CCO en production"
        /// </summary>
        public TarificationAlerte DateDemandeAffectationProduction
        {
            // Only the alert object is exposed for this code. Existence must be checked by the
            // caller, through IdAlerte, because a placeholder is returned when it is absent.
            get { return GetAlerte("DAT_DEM_AFFECTATION"); }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique invalidee
        /// </summary>
        public TarificationAlerte SEInvalidee
        {
            get { return GetAlerte("FLG_SE_INV"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique invalidee
        /// </summary>
        public bool SEInvalideeActive
        {
            get
            {
                TarificationAlerte alerte = this.SEInvalidee;
                // Two-state reading: an absent alert gives false, unlike the nullable SE
                // properties below.
                if (!AlerteExisteEnBase(alerte))
                    return false;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique invalidee automatiquement
        /// </summary>
        public TarificationAlerte SEInvalideeAuto
        {
            get { return GetAlerte("FLG_SE_INV_AUTO"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique invalidee automatiquement
        /// </summary>
        public bool SEInvalideeAutoActive
        {
            get
            {
                TarificationAlerte alerte = this.SEInvalideeAuto;
                // Two-state reading: an absent alert gives false.
                if (!AlerteExisteEnBase(alerte))
                    return false;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique loueur pro
        /// </summary>
        public TarificationAlerte SELoueurPRO
        {
            get { return GetAlerte("FLG_SE_LOUEURPRO"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique loueur pro
        /// </summary>
        public bool? SELoueurPROEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SELoueurPRO;
                // Nullable result: null when absent, otherwise Active. Treating null as false
                // loses the distinction between "not computed" and "inactive".
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique optin sur le contenu du document
        /// </summary>
        public TarificationAlerte SEOptinNominative
        {
            get { return GetAlerte("FLG_SE_OPTIN_NOM"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique optin sur le contenu du document
        /// </summary>
        public bool? SEOptinNominativeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SEOptinNominative;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique optin confidentialité protègée
        /// </summary>
        public TarificationAlerte SEOptinProtegee
        {
            get { return GetAlerte("FLG_SE_OPTIN_PROT"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique optin sur la confidentialité
        /// </summary>
        public bool? SEOptinProtegeeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SEOptinProtegee;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique assurance validée pour le client
        /// </summary>
        public TarificationAlerte SEAssuranceValideeClient
        {
            get { return GetAlerte("FLG_SE_DA_CLIE"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique assurance validée client
        /// </summary>
        public bool? SEAssuranceValideeClientEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SEAssuranceValideeClient;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique assurance validée co-emprunteur
        /// </summary>
        public TarificationAlerte SEAssuranceValideeCoemp
        {
            get { return GetAlerte("FLG_SE_DA_COEM"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique assurance validée co-emprunteur
        /// </summary>
        public bool? SEAssuranceValideeCoempEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SEAssuranceValideeCoemp;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique quantième à date
        /// </summary>
        public TarificationAlerte SEQuantieme
        {
            // Only the object is exposed. Its content is read from the returned alert by callers,
            // after checking IdAlerte.
            get { return GetAlerte("TXT_SE_QUANTIEME"); }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire financement
        /// </summary>
        public TarificationAlerte SESupportFinancement
        {
            get { return GetAlerte("FLG_SE_SD_FIN"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire financement
        /// </summary>
        public bool? SESupportFinancementEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportFinancement;
                // Null when absent, otherwise Active.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Crédit
        /// </summary>
        public TarificationAlerte SESupportCredit
        {
            get { return GetAlerte("FLG_SE_SD_CRED"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Crédit
        /// </summary>
        public bool? SESupportCreditEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportCredit;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Connaissance
        /// </summary>
        public TarificationAlerte SESupportConnaissance
        {
            get { return GetAlerte("FLG_SE_SD_CONN"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Connaissance
        /// </summary>
        public bool? SESupportConnaissanceEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportConnaissance;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Echéance
        /// </summary>
        public TarificationAlerte SESupportEcheance
        {
            get { return GetAlerte("FLG_SE_SD_ECH"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Echéance
        /// </summary>
        public bool? SESupportEcheanceEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportEcheance;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Changement de Proprietaire
        /// </summary>
        public TarificationAlerte SESupportProprietaire
        {
            get { return GetAlerte("FLG_SE_SD_PROP"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Changement de Proprietaire
        /// </summary>
        public bool? SESupportProprietaireEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportProprietaire;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Conservation
        /// </summary>
        public TarificationAlerte SESupportConservation
        {
            get { return GetAlerte("FLG_SE_SD_CONS"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Conservation
        /// </summary>
        public bool? SESupportConservationEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportConservation;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Renouvellement
        /// </summary>
        public TarificationAlerte SESupportRenouvellement
        {
            get { return GetAlerte("FLG_SE_SD_REN"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Renouvellement
        /// </summary>
        public bool? SESupportRenouvellementEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportRenouvellement;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire Revente
        /// </summary>
        public TarificationAlerte SESupportRevente
        {
            get { return GetAlerte("FLG_SE_SD_REV"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique support d'affaire Revente
        /// </summary>
        public bool? SESupportReventeEstActive
        {
            get
            {
                TarificationAlerte alerte = this.SESupportRevente;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }


        /// <summary>
        /// Obtient l'alerte Relance du dossier avant le transfert automatique
        /// </summary>
        public TarificationAlerte RelanceAvantTransfertAuto
        {
            get { return GetAlerte("FLG_REL_TRANS_EKIP"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Relance du dossier avant le transfert automatique
        /// </summary>
        public bool? RelanceAvantTransfertAutoEstActive
        {
            get
            {
                TarificationAlerte alerte = this.RelanceAvantTransfertAuto;
                // Null when absent, otherwise Active.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique support d'affaire prestations dépannages
        /// </summary>
        public TarificationAlerte SESupportPrestation
        {
            // TXT_ code: only the alert object is exposed, with no flag or value reading here.
            get { return GetAlerte("TXT_SE_SD_PREST"); }
        }

        /// <summary>
        /// Obtient l'alerte Signature Electronique deblocage P.I
        /// </summary>
        public TarificationAlerte SEDeblocagePI
        {
            get { return GetAlerte("FLG_SE_DEBLO_PI"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature Electronique deblocage P.I
        /// </summary>
        public bool? SEDeblocagePIActif
        {
            get
            {
                TarificationAlerte alerte = this.SEDeblocagePI;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Signature électronique support d'affaire "Parcours en ligne"
        /// </summary>
        public TarificationAlerte SEEstParcoursEnLigne
        {
            get { return GetAlerte("FLG_SE_PARC_ENLIGNE"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Signature électronique support d'affaire "Parcours en ligne"
        /// </summary>
        public bool? SEEstParcoursEnLigneActif
        {
            get
            {
                TarificationAlerte alerte = this.SEEstParcoursEnLigne;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte "Signature électronique support d'affaire pièce d'identité refusée" pour le Coemprunteur
        /// </summary>
        public TarificationAlerte SEPieceIdentiteRefusee
        {
            get { return GetAlerte("FLG_SE_PI_REFUSEE"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte "Signature électronique support d'affaire pièce d'identité refusée" pour le Coemprunteur
        /// </summary>
        public bool? SEPieceIdentiteRefuseeActif
        {
            get
            {
                TarificationAlerte alerte = this.SEPieceIdentiteRefusee;
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }

        /// <summary>
        /// Obtient l'alerte Cotation by pass prevar
        /// </summary>
        public TarificationAlerte CotationBypassPrevar
        {
            get { return GetAlerte("FLG_PREVAR_BYPASS"); }
        }

        /// <summary>
        /// Obtient l'état de l'alerte Cotation by pass prevar
        /// </summary>
        public bool? CotationBypassPrevarActif
        {
            get
            {
                TarificationAlerte alerte = this.CotationBypassPrevar;
                // Null when absent, otherwise Active.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }
        /// <summary>
        /// Obtient l'alerte Marque Blanche
        /// </summary>
        public TarificationAlerte MarqueBlancheAlerte
        {
            get { return GetAlerte("TXT_MARQUE_BLANCHE"); }
        }
        /// <summary>
        /// Obtient l'alerte VR asynchrone
        /// </summary>
        public TarificationAlerte VrAsynchroneAlerte
        {
            get { return GetAlerte("FLG_VR_ASYNCHRONE"); }
        }
        /// <summary>
        /// Obtient la valeur de l'alerte Marque Blanche
        /// </summary>
        public string MarqueBlancheValeur
        {
            get
            {
                TarificationAlerte alerte = this.MarqueBlancheAlerte;
                // The existence check guarantees that the following lookup hits the loaded alert,
                // so an absent alert gives an empty string rather than a placeholder's TextValue.
                if (!AlerteExisteEnBase(alerte))
                    return string.Empty;
                // The property is read a second time, which repeats the dictionary lookup. Between
                // the two reads the index is unchanged unless Rafraichis runs concurrently.
                return MarqueBlancheAlerte.TextValue;
            }
        }
        /// <summary>
        /// Obtient l'état de l'alerte VR asynchrone
        /// </summary>
        public bool? VrAsynchroneEstActive
        {
            get
            {
                TarificationAlerte alerte = this.VrAsynchroneAlerte;
                // Null when absent, otherwise Active.
                if (!AlerteExisteEnBase(alerte))
                    return null;
                return alerte.Active;
            }
        }
        /// <summary>
        /// Rafraichit les alertes de la tarification
        /// </summary>
        /// <param name="tarificationAlertes">Liste des alertes connues au moment du rafraichissement</param>
        public void Rafraichis(IList<TarificationAlerte> tarificationAlertes)
        {
            // The index is cleared before the null check, so passing null empties the manipulator.
            // After that, every property reports the alerts as absent.
            ByTypeCode.Clear();

            // A null list is accepted and leaves the index empty; no exception is raised.
            if (tarificationAlertes == null)
                return;

            // The list is read in order. When two alerts share a Type.Code, the later one replaces
            // the earlier one.
            foreach (TarificationAlerte tarificationAlerte in tarificationAlertes)
            {
                // Entries without an alert or without a Type are ignored instead of failing the
                // whole refresh.
                if (null == tarificationAlerte || null == tarificationAlerte.Type)
                    continue;

                // The indexer replaces on a duplicate key rather than throwing as Add would. A
                // null Type.Code would still make the Dictionary indexer throw
                // ArgumentNullException. Keys use the default ordinal, case-sensitive string
                // comparison.
                ByTypeCode[tarificationAlerte.Type.Code] = tarificationAlerte;
            }
        }

        /// <summary>
        /// Retourne le texte de l'alerte (toujours vide)
        /// </summary>
        /// <param name="alerte"></param>
        /// <returns>String résultat</returns>
        public string ToTexteAlerte(TarificationAlerte alerte)
        {
            // The returned text is always the empty string, whatever alert is passed, including
            // null.
            return string.Empty;
        }

        /// <summary>
        /// Détermine si l'alerte est une alerte récupérée en base
        /// </summary>
        /// <param name="alerte">Alerte à analyser</param>
        /// <returns>True si l'alerte existe en base sinon False</returns>
        private bool AlerteExisteEnBase(TarificationAlerte alerte)
        {
            // A null IdAlerte marks an alert that was not loaded, which is how GetAlerte's
            // placeholders are built. A loaded alert with a null IdAlerte is therefore also
            // reported as absent. The null check on alerte covers callers passing null directly.
            return alerte != null && alerte.IdAlerte != null;
        }

        /// <summary>
        /// Récupère une alerte précise si elle existe, sinon renvoie une alerte factice avec simplement le code
        /// </summary>
        /// <param name="alerteTypeCode">Code de l'alerte</param>
        /// <returns>L'objet Alerte correspondant</returns>
        private TarificationAlerte GetAlerte(string alerteTypeCode)
        {
            TarificationAlerte alerte;
            // The lookup is an exact, case-sensitive match on the code.
            if (!ByTypeCode.TryGetValue(alerteTypeCode, out alerte))
                alerte = new TarificationAlerte { IdAlerte = null, Type = new TarificationAlerteType { Code = alerteTypeCode }, IdTarification = this.IdTarification };

            // The result is never null: either the loaded alert or a placeholder carrying the
            // requested code and this pricing case's id.
            return alerte;
        }
    }
}
