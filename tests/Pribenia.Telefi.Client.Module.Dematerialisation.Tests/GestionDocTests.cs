using System.Linq;
using System.Threading.Tasks;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.Tests
{
    /// <summary>
    /// The supporting documents of a saved file, through the documents context the program gives to the GestionDoc
    /// screen (the screen itself holds WPF images and does not load under Mono).
    /// </summary>
    [Collection("Poste")]
    public class GestionDocTests
    {
        private readonly HoteServeurTelefi Serveur;

        public GestionDocTests(ServeurDuPoste serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public async Task LesPiecesAttenduesViennentDuServeur_UnePieceRecueSortDuControle_LArchivageSuitLeControle()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var contexte = poste.Programme.Get<GestionDocContext>();
            var statuts = poste.Programme.Get<IReferentielRepository>().StatutsPiece;
            contexte.DemarreGestionDoc(dossier);

            // A piece is asked on the file (pending), then read back with the file's categories.
            var piece = contexte.MiseAJourPieceAttenduePourTarificationEnCours(new GestionDocPieceAttendue
            {
                Code = 11, CategorieACQCode = 1, TypeACQCode = 1, Libelle = "Carte d'identité", RoleTiersCode = "CONT", Statut = statuts.EnAttente.Code
            });
            var attendue = contexte.ObtenirDossierDematPourTarificationEnCours(true, false, false, false, false)
                                   .GestionDocCategories.Single(c => c.Code == 1).PiecesAttendues.Single();
            Assert.Equal(piece.Id, attendue.Id);
            Assert.True(statuts.EstEnAttente(attendue.Statut));

            // While it is pending, the contract check reports it and no archiving can be asked.
            Assert.Equal(new[] { "Carte d'identité" }, contexte.ControlerPiecesContractuelles(dossier, false).DocumentsManquants);
            Assert.Equal(new[] { "Carte d'identité" }, contexte.DemanderArchivage(dossier).DocumentsManquants);
            Assert.Throws<BusinessException>(() => contexte.ValiderArchivage(dossier, true));

            // Received: its state changes on the file, nothing is missing any more, the archiving is asked and validated.
            attendue.Statut = statuts.Conforme.Code;
            contexte.MiseAJourPieceAttenduePourTarificationEnCours(attendue);
            var recue = contexte.ObtenirGestionDocCategoriesPourTarificationEnCours().Single(c => c.Code == 1).PiecesAttendues.Single();
            Assert.True(statuts.EstConforme(recue.Statut));
            Assert.True(statuts.EstEnAttente(recue.StatutPrecedent));
            Assert.Empty(contexte.ControlerPiecesContractuelles(dossier, false).DocumentsManquants);
            Assert.Empty(contexte.DemanderArchivage(dossier).DocumentsManquants);
            contexte.ValiderArchivage(dossier, true);
            Assert.Contains(poste.SurLeServeur(dossier).EtapesSignature, e => e.Key == "ArchivageValide");
        }
    }
}
