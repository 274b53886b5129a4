/*
 * Builds a signature document from a KSL code in two steps. OnBuildWithCode maps the code to a
 * TypesDocument and records the code. OnGetDocument then derives the Dictao document code from
 * that type and the signatory or storage owners. Both steps return this for chaining, and they
 * share the inherited document instance. OnGetDocument depends on TypeDocument already being set,
 * so the code-mapping step must come first.
 */
using System;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public class KslDocumentBuilder : DocumentBuilder
    {
        protected override DocumentBuilder OnGetDocument()
        {
            ComputeDictaoCode();

            return this;
        }

        /// <summary>
        /// Each of the twelve accepted codes sets exactly one TypesDocument. An unrecognised code,
        /// including null, throws ArgumentException before CodeDocumentKSL is assigned, so the
        /// document keeps its previous KSL code.
        /// </summary>
        protected override DocumentBuilder OnBuildWithCode(string code)
        {
            switch (code)
            {
                case "OPE_MP":
                    document.TypeDocument = TypesDocument.MandatSepa;
                    break;
                case "OPE_PR":
                    document.TypeDocument = TypesDocument.ConventionDePreuve;
                    break;
                case "OPE_DI":
                    document.TypeDocument = TypesDocument.DocumentInformationEtConseilsPrealables;
                    break;
                case "OPE_AT":
                    document.TypeDocument = TypesDocument.FicheDialogue;
                    break;
                case "OPE_FI":
                    document.TypeDocument = TypesDocument.FicheInformationPrecontractuelle;
                    break;
                case "OPE_OP":
                    document.TypeDocument = TypesDocument.OffrePrealable;
                    break;
                case "OPE_CNI":
                    document.TypeDocument = TypesDocument.PieceIdentite;
                    break;
                case "OPE_NI":
                    document.TypeDocument = TypesDocument.NoticeInformation;
                    break;
                case "OPE_SD":
                    document.TypeDocument = TypesDocument.SupportDurable;
                    break;
                case "OPE_DP":
                    document.TypeDocument = TypesDocument.Dipa;
                    break;
                case "OPE_CE":
                    document.TypeDocument = TypesDocument.CommencementExcecution;
                    break;
                case "OPE_Q2":
                    document.TypeDocument = TypesDocument.QuestionnaireDeSanteSimplifie;
                    break;
                default:
                    throw new ArgumentException("Impossible de déterminer le type de document KSL reçu: " + code);
            }

            // Stored only after a successful mapping, so CodeDocumentKSL always matches
            // TypeDocument when this line runs.
            document.CodeDocumentKSL = code;

            return this;
        }

        /// <summary>
        /// Each of the twelve types OnBuildWithCode can produce has a case. Five of them get a
        /// fixed code whoever signs: OffrePrealable, FicheInformationPrecontractuelle,
        /// SupportDurable, Dipa and CommencementExcecution. The others choose USER0 or USER1 by
        /// owner, and any other type throws.
        /// </summary>
        private void ComputeDictaoCode()
        {
            switch (document.TypeDocument)
            {
                case TypesDocument.ConventionDePreuve:
                    // "CLIE" is tested before "COEM", so when both owners are present the USER0
                    // code wins. Example: ConventionDePreuve with both gives "CONV_USER0". When
                    // neither owner is present, the method throws instead of leaving
                    // CodeDocumentDictao unset.
                    if (document.Signataires.Contains("CLIE"))
                        document.CodeDocumentDictao = "CONV_USER0";
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "CONV_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.PieceIdentite:
                    // Unlike the other owner-based cases, this choice reads StockagesDictao rather
                    // than Signataires.
                    if (document.StockagesDictao.Contains("CLIE"))
                        document.CodeDocumentDictao = "CNI_USER0";
                    else if (document.StockagesDictao.Contains("COEM"))
                        document.CodeDocumentDictao = "CNI_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.OffrePrealable:
                    document.CodeDocumentDictao = "CONDITIONS";
                    break;

                case TypesDocument.NoticeInformation:
                    if (document.Signataires.Contains("CLIE"))
                        document.CodeDocumentDictao = "INSURANCE_USER0";
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "INSURANCE_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.MandatSepa:
                    if (document.Signataires.Contains("CLIE"))
                        document.CodeDocumentDictao = "SEPA_USER0";
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "SEPA_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.DocumentInformationEtConseilsPrealables:
                    if (document.Signataires.Contains("CLIE"))
                        document.CodeDocumentDictao = "DICP_USER0";
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "DICP_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.FicheInformationPrecontractuelle:
                    document.CodeDocumentDictao = "INFO_PRECONTRACTUEL";
                    break;

                case TypesDocument.FicheDialogue:
                    // This is the only type with a joint code. If both "CLIE" and "COEM" are
                    // present it gives "DIALOG", "CLIE" alone gives "DIALOG_USER0", "COEM" alone
                    // gives "DIALOG_USER1", and neither throws.
                    if (document.Signataires.Contains("CLIE"))
                    {
                        if (document.Signataires.Contains("COEM"))
                            document.CodeDocumentDictao = "DIALOG";
                        else
                            document.CodeDocumentDictao = "DIALOG_USER0";
                    }
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "DIALOG_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                case TypesDocument.SupportDurable:
                    document.CodeDocumentDictao = "SUPPORT_DURABLE";
                    break;

                case TypesDocument.Dipa:
                    document.CodeDocumentDictao = "DIPA";
                    break;

                case TypesDocument.CommencementExcecution:
                    document.CodeDocumentDictao = "COMMENCEMENT_EXCECUTION";
                    break;

                case TypesDocument.QuestionnaireDeSanteSimplifie:
                    if (document.Signataires.Contains("CLIE"))
                        document.CodeDocumentDictao = "QSS_USER0";
                    else if (document.Signataires.Contains("COEM"))
                        document.CodeDocumentDictao = "QSS_USER1";
                    else
                        throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
                    break;

                default:
                    // Reached for any TypesDocument value not listed above, for example one set
                    // directly on the document without going through OnBuildWithCode.
                    throw new ArgumentException(string.Format("Combinaison TypesDocument: {0} et TypesProprietaires: {1} invalide.", document.TypeDocument, document.Signataires));
            }
        }
    }
}
