/*
 * Fluent builder for signature Documents, with three concrete variants created by
 * DocumentBuilderFactory. BuildDocument starts a fresh Document and the With methods fill it.
 * Reading the Document property runs the subclass hook OnGetDocument, then the shared computations
 * of file name, MIME type, display order, display text and acquisition codes, all driven by
 * TypeDocument. The protected document field is shared between base and subclasses and is replaced
 * on each BuildDocument, so a builder holds one document at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public abstract class DocumentBuilder
    {
        /// <summary>
        /// Used for every type except PieceIdentite.
        /// </summary>
        private const string MimeTypeApplicationPdf = "application/pdf";

        /// <summary>
        /// Null until BuildDocument is called, so calling any With method or the Document getter
        /// first throws NullReferenceException.
        /// </summary>
        protected Document document;

        /// <summary>
        /// Recomputes every derived field on each read and returns the same instance, so later With
        /// calls show on the next read. OnGetDocument runs first so a subclass can reject the type
        /// early. An unlisted type throws in ComputeDisplayOrder, after the file name and MIME type
        /// have already been written.
        /// </summary>
        public Document Document
        {
            get
            {
                OnGetDocument();
                ComputeFileName();
                ComputeMimeType();
                ComputeDisplayOrder();
                ComputeDisplayText();
                ComputeCodeCategorieAcquisition();
                ComputeCodeTypeAcquisition();
                return document;
            }
        }

        protected abstract DocumentBuilder OnGetDocument();
        protected abstract DocumentBuilder OnBuildWithCode(string code);

        /// <summary>
        /// The empty collections let ComputeFileName's joins work when no With method is called,
        /// giving e.g. "MandatSepa-.pdf".
        /// </summary>
        private void NewDocument()
        {
            document = new Document();
            document.ZonesSignature = new List<ZoneSignature>();
            document.Signataires = new List<string>();
            document.StockagesDictao = new List<string>();
            document.StockagesDocumentChannel = new List<string>();
        }

        /// <summary>
        /// Hands the code to the subclass, which decides the type; DefaultDocumentBuilder ignores
        /// it.
        /// </summary>
        public DocumentBuilder BuildDocument(string code)
        {
            NewDocument();
            OnBuildWithCode(code);
            return this;
        }

        /// <summary>
        /// Sets the type directly without OnBuildWithCode, so CodeDocumentDictao stays null.
        /// </summary>
        public DocumentBuilder BuildDocument(TypesDocument typeDocument)
        {
            NewDocument();
            document.TypeDocument = typeDocument;
            return this;
        }

        public DocumentBuilder WithContent(byte[] content)
        {
            document.Contenu = content;
            return this;
        }

        /// <summary>
        /// Copies the sequence into an array; a null sequence makes ToArray throw
        /// ArgumentNullException.
        /// </summary>
        public DocumentBuilder WithSignataires(IEnumerable<string> signataires)
        {
            document.Signataires = signataires.ToArray();
            return this;
        }

        /// <summary>
        /// Skips "ENTITY" entries and classifies every other name by its fifth character. 'P' gives
        /// Paraphes, 'S' gives Signature, any other character throws ArgumentException, and a name
        /// shorter than five characters throws IndexOutOfRangeException. ToArray runs the query
        /// immediately, so these errors surface in this call; e.g. "ABCDS1" yields one Signature
        /// zone.
        /// </summary>
        public DocumentBuilder WithAcroformes(IEnumerable<string> acroformes)
        {
            document.ZonesSignature = (from acroforme in acroformes
                                       where acroforme != "ENTITY"
                                       select new ZoneSignature
                                       {
                                           NomAcroform = acroforme,
                                           TypeZoneSignature = acroforme[4] == 'P' ? TypesZoneSignature.Paraphes :
                                                               acroforme[4] == 'S' ? TypesZoneSignature.Signature :
                                                               throw new ArgumentException("Impossible de déterminer le type de zone de signature en fonction du codeAcroformeKSL: " + acroforme)
                                       }).ToArray();
            return this;
        }

        public DocumentBuilder WithStockagesDictao(IEnumerable<string> stockagesDictao)
        {
            document.StockagesDictao = stockagesDictao.ToArray();
            return this;
        }

        public DocumentBuilder WithStockagesDocumentChannel(IEnumerable<string> stockagesDocumentChannel)
        {
            document.StockagesDocumentChannel = stockagesDocumentChannel.ToArray();
            return this;
        }

        /// <summary>
        /// Builds "&lt;type&gt;-&lt;parts&gt;.pdf", with ConventionDePreuve written as
        /// "ConventionSurLaPreuve". The parts come from StockagesDictao for PieceIdentite and from
        /// Signataires otherwise. For example, OffrePrealable with signatories "A" and "B" gives
        /// "OffrePrealable-A-B.pdf". The .pdf extension is added even for PieceIdentite, whose MIME
        /// type is octet-stream.
        /// </summary>
        private void ComputeFileName()
        {
            string fileName = document.TypeDocument.ToString();
            if (document.TypeDocument == TypesDocument.ConventionDePreuve)
            {
                fileName = "ConventionSurLaPreuve";
            }
            document.FileName = fileName + "-";
            if (document.TypeDocument == TypesDocument.PieceIdentite)
            {
                document.FileName += string.Join("-", document.StockagesDictao.ToArray());
            }
            else
            {
                document.FileName += string.Join("-", document.Signataires.ToArray());
            } 
            document.FileName += ".pdf";
        }

        private void ComputeMimeType()
        {
            // PieceIdentite content is typed as generic binary; every other type is PDF.
            if (document.TypeDocument == TypesDocument.PieceIdentite)
            {
                document.MimeType = "application/octet-stream";
            }
            else
            {
                document.MimeType = MimeTypeApplicationPdf;
            }
        }

        /// <summary>
        /// Orders the documents from 0 to 10. PieceIdentite gets null, and any unlisted type
        /// throws, which also stops the getter before the later computations.
        /// </summary>
        private void ComputeDisplayOrder()
        {
            switch (document.TypeDocument)
            {
                case TypesDocument.ConventionDePreuve:
                    document.DisplayOrder = 0;
                    break;
                case TypesDocument.SupportDurable:
                    document.DisplayOrder = 1;
                    break;
                case TypesDocument.FicheInformationPrecontractuelle:
                    document.DisplayOrder = 2;
                    break;
                case TypesDocument.OffrePrealable:
                    document.DisplayOrder = 3;
                    break;
                case TypesDocument.CommencementExcecution:
                    document.DisplayOrder = 4;
                    break;
                case TypesDocument.FicheDialogue:
                    document.DisplayOrder = 5;
                    break;
                case TypesDocument.DocumentInformationEtConseilsPrealables:
                    document.DisplayOrder = 6;
                    break;
                case TypesDocument.Dipa:
                    document.DisplayOrder = 7;
                    break;
                case TypesDocument.NoticeInformation:
                    document.DisplayOrder = 8;
                    break;
                case TypesDocument.QuestionnaireDeSanteSimplifie:
                    document.DisplayOrder = 9;
                    break;
                case TypesDocument.MandatSepa:
                    document.DisplayOrder = 10;
                    break;
                case TypesDocument.PieceIdentite:
                    document.DisplayOrder = null;
                    break;
                default:
                    throw new ArgumentException(string.Format("Impossible de déterminer l'ordre d'affichage pour le document de type {0}", document.TypeDocument));
            }
        }

        /// <summary>
        /// Handles the same twelve types as ComputeDisplayOrder, which runs first, so its own throw
        /// is reached only when that check passes.
        /// </summary>
        private void ComputeDisplayText()
        {
            switch (document.TypeDocument)
            {
                case TypesDocument.ConventionDePreuve:
                    document.DisplayText = "Convention sur la preuve";
                    break;
                case TypesDocument.FicheInformationPrecontractuelle:
                    document.DisplayText = "Fiche d'informations précontractuelles";
                    break;
                case TypesDocument.OffrePrealable:
                    document.DisplayText = "Conditions particulières et générales";
                    break;
                case TypesDocument.CommencementExcecution:
                    document.DisplayText = "Commencement d'execution";
                    break;
                case TypesDocument.FicheDialogue:
                    document.DisplayText = "Fiche de dialogue";
                    break;
                case TypesDocument.DocumentInformationEtConseilsPrealables:
                    document.DisplayText = "Document d'informations et conseils préalables";
                    break;
                case TypesDocument.NoticeInformation:
                    document.DisplayText = "Notice d'information - Assurances";
                    break;
                case TypesDocument.MandatSepa:
                    document.DisplayText = "Mandat SEPA";
                    break;
                case TypesDocument.PieceIdentite:
                    document.DisplayText = "Pièce d'identité";
                    break;
                case TypesDocument.SupportDurable:
                    document.DisplayText = "Support durable";
                    break;
                case TypesDocument.Dipa:
                    document.DisplayText = "Document d'informations sur le Produit d'Assurance";
                    break;
                case TypesDocument.QuestionnaireDeSanteSimplifie:
                    document.DisplayText = "Questionnaire de santé simplifié";
                    break;
                default:
                    throw new ArgumentException(string.Format("Impossible de déterminer le texte à afficher pour le document de type {0}", document.TypeDocument));
            }

        }

        /// <summary>
        /// Category 3 for PieceIdentite and 1 for every other type.
        /// </summary>
        private void ComputeCodeCategorieAcquisition()
        {
            if (document.TypeDocument == TypesDocument.PieceIdentite)
            {
                document.CodeCategorieAcquisition = 3;
            }
            else
            {
                document.CodeCategorieAcquisition = 1;
            }
        }

        /// <summary>
        /// There is no default branch, so an unlisted type would keep the previous value. Such a
        /// type has already thrown in ComputeDisplayOrder, which handles the same twelve types.
        /// </summary>
        private void ComputeCodeTypeAcquisition()
        {
            switch (document.TypeDocument)
            {
                case TypesDocument.PieceIdentite:
                    document.CodeTypeAcquisition = 14;
                    break;
                case TypesDocument.FicheInformationPrecontractuelle:
                    document.CodeTypeAcquisition = 50;
                    break;
                case TypesDocument.FicheDialogue:
                    document.CodeTypeAcquisition = 51;
                    break;
                case TypesDocument.OffrePrealable:
                    document.CodeTypeAcquisition = 2;
                    break;
                case TypesDocument.DocumentInformationEtConseilsPrealables:
                    document.CodeTypeAcquisition = 12;
                    break;
                case TypesDocument.NoticeInformation:
                    document.CodeTypeAcquisition = 11;
                    break;
                case TypesDocument.MandatSepa:
                    document.CodeTypeAcquisition = 10;
                    break;
                case TypesDocument.ConventionDePreuve:
                    document.CodeTypeAcquisition = 3;
                    break;
                case TypesDocument.SupportDurable:
                    document.CodeTypeAcquisition = 52;
                    break;
                case TypesDocument.Dipa:
                    document.CodeTypeAcquisition = 53;
                    break;
                case TypesDocument.CommencementExcecution:
                    document.CodeTypeAcquisition = 54;
                    break;
                case TypesDocument.QuestionnaireDeSanteSimplifie:
                    document.CodeTypeAcquisition = 64;
                    break;
            }
        }
    }

    /// <summary>
    /// Each call returns a new builder, so separate callers never share a document field.
    /// </summary>
    public static class DocumentBuilderFactory
    {
        public static DocumentBuilder CreateKslDocumentBuilder()
        {
            return new KslDocumentBuilder();
        }

        public static DocumentBuilder CreateDictaoDocumentBuilder()
        {
            return new DictaoDocumentBuilder();
        }

        public static DocumentBuilder CreateDefaultDocumentBuilder()
        {
            return new DefaultDocumentBuilder();
        }
    }
}
