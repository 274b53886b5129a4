/*
 * Integration tests of the financing-agreement screen of a new credit file, run against a server
 * shared by the "Poste" test collection. Each test connects a workstation as a user, creates a
 * file, starts the agreement context on it, has the shell open the Accord screen and waits for its
 * view model. The first test sends the agreement twice, first with an address that fails
 * validation, then with a valid one, and checks the shell's messages and the mails the server
 * recorded, then prints. The second declares an expected piece through the documents context and
 * finds it on the screen.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.Tests
{
    /// <summary>
    /// The financing agreement of a saved file: the Accord screen opened by the shell sends it through the server to
    /// the recipients it lists; printed, the server's document comes back.
    /// </summary>
    [Collection("Poste")]
    public class AccordTests
    {
        /// <summary>
        /// The host comes from the collection fixture, so both tests share one server and each
        /// works on its own new file.
        /// </summary>
        private readonly HoteServeurTelefi Serveur;

        public AccordTests(ServeurDuPoste serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public async Task LAccordPartParMailVersLesDestinatairesCoches_UneAdresseInvalideNEnvoieRien_ImprimeIlRevientDuServeur()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var contexte = poste.Programme.Get<GestionAccordContext>();
            // Started on the file before the screen opens, since the shell opens it by names only,
            // with no file passed.
            contexte.Demarrer(dossier);
            poste.Programme.Shell.OpenScreen("Dematerialisation", "GestionAccord", "Accord");
            var ecran = poste.Programme.AttendEcran<AccordViewModel>();

            // The dealer of the file is the first recipient, its e-mail ticked.
            var concession = poste.Utilisateur.Concession;
            var destinataire = ecran.Model.DestinatairesAccord.First();
            Assert.Equal(concession.Email, destinataire.EMail);
            Assert.True(destinataire.EMailEstCoche);

            destinataire.EMail = "contact@";
            // The invalid address blocks the whole send: an error is shown and the server holds no
            // ACCORD_FINANCEMENT mail for the file.
            await Poste.Action(ecran, "AccordEnvoyerAccordFinancement");
            Assert.Equal(new[] { "L'adresse e-mail d'un destinataire n'est pas valide." }, poste.Programme.Shell.Model.Erreurs);
            Assert.DoesNotContain(poste.SurLeServeur(dossier).EnvoisMail, m => m.EmailTypeCode == "ACCORD_FINANCEMENT");

            destinataire.EMail = concession.Email;
            await Poste.Action(ecran, "AccordEnvoyerAccordFinancement");
            Assert.Equal(new[] { "L'accord de financement a bien été envoyé." }, poste.Programme.Shell.Model.Informations);
            // Exactly one agreement mail after the valid send, so the failed attempt recorded
            // none; its only address is the dealer's.
            var mail = Assert.Single(poste.SurLeServeur(dossier).EnvoisMail, m => m.EmailTypeCode == "ACCORD_FINANCEMENT");
            Assert.Equal(new[] { concession.Email }, mail.Adresses.Select(a => a.Adresse));

            // Printed: the server's document is saved in the user's cache and handed to the system's default handler,
            // which Mono lacks here (Process.Start fails on it).
            var cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), @"Cache_Files_Client_Telefi\");
            // Files already in the cache are noted so the printed document is found by difference,
            // whatever earlier runs left there.
            var avant = Directory.Exists(cache) ? Directory.GetFiles(cache) : new string[0];
            // Printing throws when handing the file to the system handler, but the document is
            // already written to the cache.
            Assert.Throws<Win32Exception>(() => contexte.ImprimerAccordFinancement(null));
            var document = File.ReadAllBytes(Directory.GetFiles(cache).Except(avant).Single());
            // The first four bytes, read as ASCII, must be the PDF header.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(document, 0, 4));
        }

        [Fact]
        public void LAccordListeLesPiecesAttenduesDuDossierSousLeRoleDuClient()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var referentiel = poste.Programme.Get<IReferentielRepository>();
            // A piece asked on the file, as the documents screen asks it.
            var gestionDoc = poste.Programme.Get<GestionDocContext>();
            gestionDoc.DemarreGestionDoc(dossier);
            // Declared before the agreement context starts, pending, under role code CLIE.
            gestionDoc.MiseAJourPieceAttenduePourTarificationEnCours(new GestionDocPieceAttendue
            {
                Code = 11, CategorieACQCode = 3, TypeACQCode = 1, Libelle = "Carte d'identité", RoleTiersCode = "CLIE", Statut = referentiel.StatutsPiece.EnAttente.Code
            });

            poste.Programme.Get<GestionAccordContext>().Demarrer(dossier);
            poste.Programme.Shell.OpenScreen("Dematerialisation", "GestionAccord", "Accord");
            var piece = Assert.Single(poste.Programme.AttendEcran<AccordViewModel>().Model.PiecesAttendues);
            Assert.Equal("Carte d'identité", piece.Type);
            // The screen gives the piece the referential's contractant code as its role.
            Assert.Equal(referentiel.RolesTiers.Contractant.Code, piece.TiersCode);
        }
    }
}
