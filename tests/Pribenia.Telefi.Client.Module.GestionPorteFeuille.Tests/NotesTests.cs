using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Notes on a saved file, by the path the portfolio and the decision screens share (GestionNoteSave, then the
    /// notes of the file's project). Both keep notes by project: file 90001 has its own, as the server gives it.
    /// </summary>
    [Collection("Programme")]
    public class NotesTests
    {
        private const long Dossier = 90001;

        private readonly HoteServeurTelefi Serveur;

        public NotesTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public async Task UneNoteEnregistreeEstTenueSurLeDossierEtListeeDansSonProjet()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enEtude, null, null, null)).Resultat.Single(t => t.IdTarification == Dossier);
            contexte.DemarreGestionNotes(ligne.GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            Assert.True(await new ActionExecutor(programme.Shell).Execute("OpenScreen", "GestionPortefeuille", "GestionPortefeuille", "GestionNotes"));
            var ecran = programme.AttendEcran<GestionNotesViewModel>();

            // The screen opens on a blank note; saved, the server holds it on the file, and it is listed back read-only.
            var saisie = ecran.NoteListViewModel.ListeNotes.First();
            Assert.False(saisie.IsReadOnly);
            saisie.Model.NoteText = "Justificatif de domicile demandé";
            ecran.Save();
            lock (Serveur.Entrepot.Verrou)
            {
                var tenue = Serveur.Entrepot.Dossier(Dossier).Notes.Last();
                Assert.Equal("Justificatif de domicile demandé", tenue.LibelleNote);
                Assert.Equal("jdupont", tenue.LoginCreation, ignoreCase: true);
            }
            var listee = ecran.NoteListViewModel.ListeNotes.First();
            Assert.True(listee.IsReadOnly);
            Assert.EndsWith("(90001/90001) : Justificatif de domicile demandé", listee.Model.Resume);
            Assert.True(ecran.CanAdd);
        }
    }
}
