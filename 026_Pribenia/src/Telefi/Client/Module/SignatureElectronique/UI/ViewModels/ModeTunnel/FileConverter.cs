namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using System.IO;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;

    /// <summary>
    /// Conversion des pièces d'identité déposées en document PDF avant leur envoi au serveur.
    /// </summary>
    public static class FileConverter
    {
        /// <summary>
        /// Place l'image du fichier sur une page PDF à sa taille et retourne le contenu du document.
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier image.</param>
        /// <returns>Le contenu du document PDF.</returns>
        public static byte[] ConvertFromImageFileToPdf(string cheminFichier)
        {
            using (var document = new PdfDocument())
            using (var image = XImage.FromFile(cheminFichier))
            {
                var page = document.AddPage();
                page.Width = XUnit.FromPoint(image.PointWidth);
                page.Height = XUnit.FromPoint(image.PointHeight);

                using (var graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawImage(image, 0, 0, image.PointWidth, image.PointHeight);
                }

                using (var flux = new MemoryStream())
                {
                    document.Save(flux, false);
                    return flux.ToArray();
                }
            }
        }
    }
}
