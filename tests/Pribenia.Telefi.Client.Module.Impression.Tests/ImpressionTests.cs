using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Impression.Tests
{
    /// <summary>
    /// Printing the documents of a file: the printing service of the program asks the server for the
    /// document, saves the stream in the workstation's cache folder and hands the file to the system's
    /// default handler (which Mono lacks here: Process.Start fails once the file is saved).
    /// </summary>
    [Collection("Programme")]
    public class ImpressionTests
    {
        private readonly HoteServeurTelefi Serveur;

        public ImpressionTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>Where the program saves the documents it is sent (FileTool).</summary>
        private static string[] FichiersDuCache()
        {
            var dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), @"Cache_Files_Client_Telefi\");
            return Directory.Exists(dossier) ? Directory.GetFiles(dossier) : new string[0];
        }

        /// <summary>Runs a print and returns the one file it saved.</summary>
        private static string Imprime(Action impression)
        {
            var avant = FichiersDuCache();
            Assert.Throws<Win32Exception>(impression);
            return Assert.Single(FichiersDuCache().Except(avant));
        }

        [Fact]
        public void ChaqueDocumentDUnDossierEnregistreRevientDuServeurEtEstEnregistre_UnDossierInconnuDonneLErreurMetier()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var utilisateur = programme.Get<ITelefiGlobalContext>().UtilisateurEnCours;
            var tarif = new Tarif { IdTarification = Serveur.Entrepot.NouvelIdTarif() };
            Serveur.Entrepot.Ajouter(new DossierServeur { Tarif = tarif, LoginCreation = utilisateur.Login });
            var dossier = tarif.GetTarifIdentifiant(utilisateur);
            var impression = programme.Get<IImpressionService>();

            var documents = new (string Titre, Action Imprimer)[]
            {
                ("Documents contractuels", () => impression.ImprimerDocumentsContractuels(dossier, true)),
                ("Liasse de livraison", () => impression.ImprimerLiasseLivraison(dossier, false)),
                ("Mandat de prélèvement", () => impression.ImprimerMandat(dossier)),
                ("Bon de commande", () => impression.ImprimerBonDeCommande(dossier)),
                ("Fiche de contrôle", () => impression.ImprimerFicheControle(dossier)),
            };
            foreach (var document in documents)
            {
                var fichier = Imprime(document.Imprimer);
                Assert.Equal(document.Titre + " - dossier " + tarif.IdTarification, PdfReader.Open(fichier, PdfDocumentOpenMode.ReadOnly).Info.Title);
            }

            // The traceability sheet is a stream the caller already has: saved as it is.
            var fiche = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x31, 0x2E, 0x34 };
            Assert.Equal(fiche, File.ReadAllBytes(Imprime(() => impression.ImprimerFicheTracabilite(new MemoryStream(fiche)))));

            // A file the server does not know: its business error, and nothing saved.
            var avant = FichiersDuCache();
            var inconnu = new Tarif { IdTarification = tarif.IdTarification + 1000 }.GetTarifIdentifiant(utilisateur);
            var erreur = Assert.Throws<BusinessException>(() => impression.ImprimerMandat(inconnu));
            Assert.Equal(ServiceTelefi.CodeDossierInconnu, erreur.Code);
            Assert.Equal(avant, FichiersDuCache());
        }
    }
}
