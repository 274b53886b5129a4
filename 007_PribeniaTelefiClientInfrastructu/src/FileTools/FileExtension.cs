/*
 * Maps each ExtensionType value to its file suffix, leading dot included, which FileTool appends
 * to the name of a file saved in its cache folder.
 */
namespace Pribenia.Telefi.Client.Infrastructure.FileTools
{
    public static class FileExtension
    {
        public static string GetExtension(ExtensionType extension)
        {
            switch (extension)
            {
                case ExtensionType.PDF:
                    return ".pdf";
                case ExtensionType.TXT:
                    return ".txt";
                case ExtensionType.DOC:
                    return ".doc";
                case ExtensionType.DOCX:
                    return ".docx";
                case ExtensionType.ZIP:
                    return ".zip";
                // Any value not listed, including integers cast to ExtensionType outside its
                // members, falls back to the PDF suffix.
                default:
                    return ".pdf";
            }
        }
    }
}
