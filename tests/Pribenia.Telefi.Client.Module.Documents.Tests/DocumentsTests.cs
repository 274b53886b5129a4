using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.Documents.UI;
using Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents;
using Pribenia.Telefi.Client.Module.Documents.UI.ViewModels.Documents;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Documents.Tests
{
    /// <summary>
    /// The lender's reference documents: the Documents menu opens Document01, which lists the
    /// documents the server offers the logged-in user; a row opens its address.
    /// </summary>
    [Collection("Programme")]
    public class DocumentsTests
    {
        private readonly HoteServeurTelefi Serveur;

        public DocumentsTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public async Task LeMenuDocumentsListeLesDocumentsDuServeur_UneLigneOuvreSonAdresse()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var menu = programme.Conteneur.GetAllInstances<ITelefiMenuItem>().OfType<DocumentsMenuItem>().Single();
            Assert.Equal("Documents", menu.Text);
            Assert.Contains("[Action OpenScreen('Documents', 'Documents', 'Document01')]", menu.OpenScreenCommand);

            // The menu's click, as its message binding sends it to the shell.
            var shell = new ActionExecutor(programme.Shell);
            Assert.True(await shell.Execute("OpenScreen", "Documents", "Documents", "Document01"));
            var ecran = programme.AttendEcran<Document01ViewModel>();
            var documents = Serveur.Entrepot.Liste<DocumentPribenia>("GetDocumentsPribeniaTelechargeable");
            Assert.NotEmpty(documents);
            Assert.Equal(documents.Select(d => d.Libelle + " | " + d.Url), ecran.Model.ListDocuments.Select(d => d.Libelle + " | " + d.Url));

            // A row without an address opens nothing; a row's address goes to the system's default handler,
            // which Mono lacks here: Process.Start fails on it. (Called directly: through the action, the
            // failure goes to the screen's general rescue, whose WPF message box does not run under Mono.)
            ecran.OuvrirDocument(new DocumentModel { Libelle = "Sans adresse" });
            Assert.Throws<Win32Exception>(() => ecran.OuvrirDocument(ecran.Model.ListDocuments[0]));
        }
    }
}
