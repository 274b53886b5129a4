using System;
using System.IO;

namespace Pribenia.Telefi.Client.Infrastructure.FileTools
{
    /// <summary>
    /// Cette classe permet d'enregistrer un fichier
    /// </summary>
    public class FileTool
    {
        private readonly Stream _stream;
        private readonly ExtensionType _extension;

        private Stream Stream
        {
            get { return _stream; }
        }
        private ExtensionType Extension
        {
            get { return _extension; }
        }

        public FileTool(Stream stream, ExtensionType extension)
        {
            _stream = stream;
            _extension = extension;
        }

        /// <summary>
        /// Construit le chemin complet d'un fichier dans le dossier de cache, en créant ce dossier au besoin
        /// </summary>
        /// <param name="filenameWanted">Le nom du fichier désiré, sans extension</param>
        /// <returns>Le chemin du fichier dans le cache</returns>
        private string GetFullFilePath(string filenameWanted)
        {
            // Files go in a subfolder of the current user's Internet cache folder. It is created
            // on first use, and later calls reuse it.
            var cacheFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            var newFolder = @"Cache_Files_Client_Telefi\";
            var cachePath = Path.Combine(cacheFolderPath, newFolder);
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }

            // For example, "report" with ExtensionType.DOCX gives "report.docx".
            var filename = string.Format("{0}{1}", filenameWanted, FileExtension.GetExtension(Extension));
            return Path.Combine(cachePath, filename);
        }

        /// <summary>
        /// Permet d'enregistrer un fichier dans le cache selon ses paramètres
        /// </summary>
        /// <returns>Le chemin du fichier enregistré</returns>
        public string SaveStreamToFile()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a new file
            // name.
            return SaveStreamToFile(Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Permet d'enregistrer un fichier dans le cache selon ses paramètres
        /// </summary>
        /// <param name="filenameWanted">Le nom du fichier souhaité</param>
        /// <returns>Le chemin du fichier enregistré</returns>
        public string SaveStreamToFile(string filenameWanted)
        {
            var filePath = GetFullFilePath(filenameWanted);

            // CreateNew throws IOException if the file already exists, so a chosen name must not
            // repeat in the cache folder.
            using (var fileStream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
            {
                var buff = new byte[32768];
                // Copying starts at the current position of Stream and stops when Read returns 0.
                // The source stream is not disposed here.
                var byteRead = Stream.Read(buff, 0, 32768);

                while (byteRead != 0)
                {
                    fileStream.Write(buff, 0, byteRead);
                    byteRead = Stream.Read(buff, 0, 32768);
                }
            }
            return filePath;
        }
    }
}
