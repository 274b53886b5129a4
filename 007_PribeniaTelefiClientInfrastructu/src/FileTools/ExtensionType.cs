namespace Pribenia.Telefi.Client.Infrastructure.FileTools
{
    /// <summary>
    /// Enumére les extensions de fichiers supportés.
    /// </summary>
    public enum ExtensionType
    {
        /// <summary>
        /// L'extension de fichier PDF.
        /// </summary>
        PDF,

        /// <summary>
        /// L'extension de fichier TXT.
        /// </summary>
        TXT,

        /// <summary>
        /// L'extension de fichier DOC.
        /// </summary>
        DOC,

        /// <summary>
        /// L'extension de fichier DOCX.
        /// </summary>
        DOCX,

        /// <summary>
        /// L'extension de fichier ZIP.
        /// </summary>
        ZIP
    }
}
