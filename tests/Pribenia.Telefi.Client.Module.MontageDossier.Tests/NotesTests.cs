using System;
using System.Linq;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// Notes on a file being built: the montage notes screen keeps the note on the file, which carries it to the
    /// server when saved (the portfolio and decision screens save theirs one by one, GestionNoteSave).
    /// </summary>
    [Collection("Programme")]
    public class NotesTests
    {
        private readonly HoteServeurTelefi Serveur;

        public NotesTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void UneNoteSaisieAuMontagePartAvecLeDossierEtEstRelisteeUneFois()
        {
            // The confirmed seller holds detailed comments (FOPV_COMMENTDET), which offer the notes button.
            var programme = Connexion.Connecte(Serveur, "hrenard");
            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);

            // The vehicle screen's notes button opens the notes screen on a blank note; saved, it is listed back read-only.
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            var bien = programme.AttendEcran<Bien01AutoViewModel>();
            Assert.True(bien.BoutonContextuelGererNotesEstVisible);
            bien.GererNotes();
            var ecran = programme.AttendEcran<GestionNotesViewModel>();
            ecran.NoteListViewModel.ListeNotes.Single().Model.NoteText = "Client à rappeler pour l'apport";
            ecran.Save();
            Assert.True(Assert.Single(ecran.NoteListViewModel.ListeNotes).IsReadOnly);

            // Saved with the file: the server holds it on the file, in the file's project.
            affaire.SauvegarderTarification();
            var identifiants = affaire.Demande.Tarif.Identifiants;
            Assert.Equal(identifiants.Id, identifiants.ProjetId);
            var tenue = Assert.Single(affaire.GestionNoteGetListeNotesProjet());
            Assert.Equal(identifiants.Id, tenue.Tarification.IdTarification);
            Assert.Equal("Client à rappeler pour l'apport", tenue.LibelleNote);

            // Saved again, the note is held once.
            affaire.SauvegarderTarification();
            lock (Serveur.Entrepot.Verrou)
            {
                Assert.Equal(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours.Login, Assert.Single(Serveur.Entrepot.Dossier(identifiants.Id).Notes).LoginCreation);
            }
        }
    }
}
