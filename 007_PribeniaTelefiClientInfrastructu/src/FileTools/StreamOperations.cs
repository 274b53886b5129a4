/*
 * Merges PDF files into one document with PdfSharp. A caller's stream is first buffered into a
 * MemoryStream, then each URL in the list is downloaded into its own MemoryStream, and the whole
 * list goes to MergePDFContents. That method imports every stream in order, appends all of its
 * pages to a new document, closes the source streams and returns the saved result in a fresh
 * MemoryStream. The Stream overload only buffers its input and hands off to the MemoryStream
 * overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Pribenia.Telefi.Client.Infrastructure.FileTools
{
    /// <summary>
    ///     Permet de combiner un ou plusieurs pdfs en un seul
    /// </summary>
    public static class StreamOperations
    {
        /// <summary>
        ///     Permet de créer un stream à partir de *urlsFichiers
        /// </summary>
        /// <param name="urlsFichiers">L'une des urls valable pour obtenir un fichier à partir d'un serveur (fileserver)</param>
        /// <param name="stream">L'un fichier dans un stream</param>
        /// <returns>Le pdf combiné</returns>
        public static MemoryStream MergePdfWithPdfStream(MemoryStream stream, List<string> urlsFichiers)
        {
            // The caller's stream goes first, so its pages lead the merged document, followed by
            // each downloaded file in list order.
            List<MemoryStream> pdfStreams = new List<MemoryStream>
            {
                stream
            };

            using(WebClient webClient = new WebClient())
            {
                foreach(string urlFichier in urlsFichiers)
                {
                    // OpenRead downloads synchronously; a failing URL throws a WebException, which
                    // aborts the whole merge.
                    Stream pdfStream = webClient.OpenRead(urlFichier);
                    MemoryStream memoryStream = new MemoryStream();
                    if(pdfStream != null)
                    {
                        pdfStream.CopyTo(memoryStream);
                        // Rewinds so PdfReader reads from the start of the copied bytes rather
                        // than from the end.
                        memoryStream.Position = 0;
                        pdfStreams.Add(memoryStream);
                        pdfStream.Close();
                    }
                }
            }
            return MergePDFContents(pdfStreams);
        }

        public static MemoryStream MergePDFContents(List<MemoryStream> pdfStreams)
        {
            // Only a null list is rejected here; its elements are not checked.
            if(pdfStreams == null)
                throw new ArgumentException("Streams vide");

            MemoryStream outputStream = new MemoryStream();

            using(PdfDocument document = new PdfDocument())
            {
                foreach(var pdfStream in pdfStreams)
                {
                    // Import mode lets pages be added to another document; each source stream is
                    // closed once its pages are copied, including the one the caller passed in.
                    CopyPages(PdfReader.Open(pdfStream, PdfDocumentOpenMode.Import), document);
                    pdfStream.Close();
                }
                // Passing false keeps outputStream open so it can still be returned and read.
                document.Save(outputStream, false);
                document.Close();
            }

            return outputStream;
        }


        public static Stream MergePdfWithPdfStream(Stream stream, List<string> urlsFichiers)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Copying from the source's current position into a MemoryStream gives a buffer that
            // can be rewound even when the source cannot seek.
            stream.CopyTo(memoryStream);
            memoryStream.Position = 0;
            return MergePdfWithPdfStream(memoryStream, urlsFichiers);
        }

        private static void CopyPages(PdfDocument from, PdfDocument to)
        {
            for(int i = 0; i < from.PageCount; i++)
            {
                to.AddPage(from.Pages[i]);
            }
        }

        /// <summary>
        /// Copy from source to destination stream.
        /// </summary>
        /// <param name="input">Source</param>
        /// <param name="output">Destination</param>
        public static void CopyTo(this Stream input, Stream output)
        {
            // Reads in 16 KB chunks until Read returns 0, writing only the bytes actually read;
            // neither stream is closed.
            var buffer = new byte[16 * 1024];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
    }
}
