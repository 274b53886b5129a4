/*
 * Builds signature documents from Dictao document codes. The base BuildDocument(code) calls
 * OnBuildWithCode, which records the code and maps it to a TypesDocument. Reading the base
 * Document property then calls OnGetDocument, which derives the KSL code from that type before the
 * shared computations run. Every type that OnBuildWithCode can produce has a KSL code, so a
 * document built from an accepted code never reaches the KSL default branch.
 */
using System;
using System.Globalization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public class DictaoDocumentBuilder : DocumentBuilder
    {

        /// <summary>
        /// Runs first in the base Document getter, so a type without a KSL code throws before the
        /// file name, MIME type, display order and other fields are computed.
        /// </summary>
        protected override DocumentBuilder OnGetDocument()
        {
            ComputeCodeKsl();
            return this;
        }

        /// <summary>
        /// Maps the type to its KSL code, e.g. MandatSepa gives "OPE_MP". Only a document built
        /// with BuildDocument(TypesDocument) can reach the default branch, which throws
        /// ArgumentException naming the type and signatories.
        /// </summary>
        private void ComputeCodeKsl()
        {
            switch(document.TypeDocument)
            {
                case TypesDocument.ConventionDePreuve:
                    document.CodeDocumentKSL = "OPE_PR";
                    break;
                case TypesDocument.PieceIdentite:
                    document.CodeDocumentKSL = "OPE_CNI";
                    break;
                case TypesDocument.OffrePrealable:
                    document.CodeDocumentKSL = "OPE_OP";
                    break;
                case TypesDocument.NoticeInformation:
                    document.CodeDocumentKSL = "OPE_NI";
                    break;
                case TypesDocument.MandatSepa:
                    document.CodeDocumentKSL = "OPE_MP";
                    break;
                case TypesDocument.DocumentInformationEtConseilsPrealables:
                    document.CodeDocumentKSL = "OPE_DI";
                    break;
                case TypesDocument.FicheInformationPrecontractuelle:
                    document.CodeDocumentKSL = "OPE_FI";
                    break;
                case TypesDocument.FicheDialogue:
                    document.CodeDocumentKSL = "OPE_AT";
                    break;
                case TypesDocument.SupportDurable:
                    document.CodeDocumentKSL = "OPE_SD";
                    break;
                case TypesDocument.Dipa:
                    document.CodeDocumentKSL = "OPE_DP";
                    break;
                case TypesDocument.CommencementExcecution:
                    document.CodeDocumentKSL = "OPE_CE";
                    break;
                case TypesDocument.QuestionnaireDeSanteSimplifie:
                    document.CodeDocumentKSL = "OPE_Q2";
                    break;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Combinaison TypesDocument: {0} et Signataires: {1} invalide.", document.TypeDocument, document.Signataires));
            }
        }

        /// <summary>
        /// The raw code is stored before the switch, so an unknown code is still on the document
        /// when the ArgumentException is thrown. Matching is exact and case-sensitive, and the
        /// _USER0 and _USER1 variants of a code give the same type. For example, "SEPA_USER1" gives
        /// MandatSepa and, once Document is read, "OPE_MP", display order 10 and acquisition type
        /// code 10.
        /// </summary>
        protected override DocumentBuilder OnBuildWithCode(string code)
        {
            document.CodeDocumentDictao = code;
            switch (code)
            {
                case "CONV_USER0":
                    document.TypeDocument = TypesDocument.ConventionDePreuve;
                    break;
                case "CONV_USER1":
                    document.TypeDocument = TypesDocument.ConventionDePreuve;
                    break;
                case "DICP_USER0":
                    document.TypeDocument = TypesDocument.DocumentInformationEtConseilsPrealables;
                    break;
                case "DICP_USER1":
                    document.TypeDocument = TypesDocument.DocumentInformationEtConseilsPrealables;
                    break;
                case "DIALOG":
                    document.TypeDocument = TypesDocument.FicheDialogue;
                    break;
                case "DIALOG_USER0":
                    document.TypeDocument = TypesDocument.FicheDialogue;
                    break;
                case "DIALOG_USER1":
                    document.TypeDocument = TypesDocument.FicheDialogue;
                    break;
                case "SEPA_USER0":
                    document.TypeDocument = TypesDocument.MandatSepa;
                    break;
                case "SEPA_USER1":
                    document.TypeDocument = TypesDocument.MandatSepa;
                    break;
                case "INSURANCE_USER0":
                    document.TypeDocument = TypesDocument.NoticeInformation;
                    break;
                case "INSURANCE_USER1":
                    document.TypeDocument = TypesDocument.NoticeInformation;
                    break;
                case "CONDITIONS":
                    document.TypeDocument = TypesDocument.OffrePrealable;
                    break;
                case "CNI_USER0":
                    document.TypeDocument = TypesDocument.PieceIdentite;
                    break;
                case "CNI_USER1":
                    document.TypeDocument = TypesDocument.PieceIdentite;
                    break;
                case "INFO_PRECONTRACTUEL":
                    document.TypeDocument = TypesDocument.FicheInformationPrecontractuelle;
                    break;
                case "SUPPORT_DURABLE":
                    document.TypeDocument = TypesDocument.SupportDurable;
                    break;
                case "DIPA":
                    document.TypeDocument = TypesDocument.Dipa;
                    break;
                case "COMMENCEMENT_EXCECUTION":
                    document.TypeDocument = TypesDocument.CommencementExcecution;
                    break;
                case "QSS_USER0":
                    document.TypeDocument = TypesDocument.QuestionnaireDeSanteSimplifie;
                    break;
                case "QSS_USER1":
                    document.TypeDocument = TypesDocument.QuestionnaireDeSanteSimplifie;
                    break;
                // A null code matches no case and also ends here.
                default:
                    throw new ArgumentException("CodeDocument Dictao inconnu:" + code);
            }
            return this;
        }
    }
}
