using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// FM reporting: for a seller whose account uses it, the file transferred to the agency is written as XML on the
    /// workstation when the transfer screen validates the transfer (file manager, business service, XML generator).
    /// </summary>
    [Collection("Programme")]
    public class ReportingFMProgrammeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public ReportingFMProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void LeDossierTransfereParUnVendeurAuReportingFMEstEcritEnXmlSurLePoste()
        {
            var programme = Connexion.Connecte(Serveur, "afaure");

            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);
            affaire.SauvegarderTarification();
            var id = affaire.Demande.Tarif.Identifiants.Id;

            // Where the generator writes: the local application data folder, the application's name, one file per file id.
            // Each save writes it (the business service after a successful save); removed here, the transfer writes it again.
            var fichier = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + AppDomain.CurrentDomain.GetApplicationName() + @"\tarif_" + id + ".xml";
            Assert.True(File.Exists(fichier));
            File.Delete(fichier);

            // The transfer, whose end the transfer screen (TransfertDossier02ViewModel.SetFlags) hands to the file manager's
            // validation. The screen's own handler needs its model, built when the screen completes, which reaches WPF's
            // logo refresh (not under Mono): its call is made here.
            var transfert = programme.Get<TransfertTarificationVersAgenceManager>();
            var termine = new ManualResetEventSlim();
            transfert.TransfertVersAgenceTermine += (s, e) =>
            {
                if (e.AffaireTransferee)
                {
                    affaire.GestionTransfertDossierValideTransfert(e.RetourPreconisation);
                }
                termine.Set();
            };
            transfert.DemarreTransfertTarificationVersAgence(affaire);
            Assert.True(termine.Wait(TimeSpan.FromSeconds(60)));

            // The flux holds the file as the server has it once transferred.
            var tarif = XDocument.Parse(File.ReadAllText(fichier)).Root;
            Assert.Equal(id.ToString(), tarif.Element("IdTarification").Value);
            Assert.Equal(ServiceTelefi.StatutTransfereAgence, tarif.Element("Statut").Value);
            Assert.Equal("36", tarif.Element("Duree").Value);
            Assert.Equal("2000", tarif.Element("Apport").Value);
            File.Delete(fichier);
        }
    }
}
