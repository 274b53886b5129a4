using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Tests;
using Pribenia.Telefi.Common.Exceptions;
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
                Code = 11, CategorieACQCode = 3, TypeACQCode = 1, Libelle = "Carte d'identité", RoleTiersCode = "CLIE", Statut = statuts.EnAttente.Code
            });
            var attendue = contexte.ObtenirDossierDematPourTarificationEnCours(true, false, false, false, false)
                                   .GestionDocCategories.Single(c => c.Code == 3).PiecesAttendues.Single();
            Assert.Equal(piece.Id, attendue.Id);
            Assert.True(statuts.EstEnAttente(attendue.Statut));

            // While it is pending, the contract check reports it missing: an agent may still validate the archiving.
            var controle = contexte.ControlerPiecesContractuelles(dossier, false);
            Assert.Equal(new[] { "Carte d'identité" }, controle.DocumentsManquants);
            Assert.Equal(ResultatControleContrat.StatutControle.IncompletOuInvalideAgent, controle.Statut);

            // Received: its state changes on the file, nothing is missing any more, the archiving is asked and validated.
            attendue.Statut = statuts.Conforme.Code;
            contexte.MiseAJourPieceAttenduePourTarificationEnCours(attendue);
            var recue = contexte.ObtenirGestionDocCategoriesPourTarificationEnCours().Single(c => c.Code == 3).PiecesAttendues.Single();
            Assert.True(statuts.EstConforme(recue.Statut));
            Assert.True(statuts.EstEnAttente(recue.StatutPrecedent));
            Assert.Empty(contexte.ControlerPiecesContractuelles(dossier, false).DocumentsManquants);
            var archivage = contexte.DemanderArchivage(dossier);
            Assert.Empty(archivage.DocumentsManquants);
            Assert.Equal(ResultatControleContrat.StatutControle.Complet, archivage.Statut);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(archivage.FicheTracabilite, 0, 4));
            contexte.ValiderArchivage(dossier, true);
            Assert.Contains(poste.SurLeServeur(dossier).EtapesSignature, e => e.Key == "ArchivageValide");
        }

        /// <summary>
        /// Archiving as GestionDoc's DemandeDocumentsDemanderArchivage reads the server's answer: a piece judged not conforming
        /// is a blocking anomaly (refused, nothing to validate); pieces only awaited go to the agent's validation.
        /// </summary>
        [Fact]
        public void LArchivageAvecUnePieceNonConformeEstRefuse_AvecUnePieceAttendueIlAttendLaValidationDeLAgent()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var contexte = poste.Programme.Get<GestionDocContext>();
            var statuts = poste.Programme.Get<IReferentielRepository>().StatutsPiece;
            contexte.DemarreGestionDoc(dossier);
            var piece = contexte.MiseAJourPieceAttenduePourTarificationEnCours(new GestionDocPieceAttendue
            {
                Code = 21, CategorieACQCode = 5, TypeACQCode = 2, Libelle = "Bulletin de salaire", RoleTiersCode = "CLIE", Statut = statuts.Illisible.Code
            });

            var refus = contexte.DemanderArchivage(dossier);
            Assert.Equal(ResultatControleContrat.StatutControle.IncompletOuInvalideBO, refus.Statut);
            Assert.Equal(StatutPiece.Incorrect, refus.EtatPiecesContractuelles.Single(e => e.LibelleDocument == "Bulletin de salaire").Etat);
            Assert.Throws<BusinessException>(() => contexte.ValiderArchivage(dossier, true));

            piece.Statut = statuts.EnAttente.Code;
            contexte.MiseAJourPieceAttenduePourTarificationEnCours(piece);
            var aValider = contexte.DemanderArchivage(dossier);
            Assert.Equal(ResultatControleContrat.StatutControle.IncompletOuInvalideAgent, aValider.Statut);
            Assert.Equal(StatutPiece.Manquant, aValider.EtatPiecesContractuelles.Single().Etat);
            contexte.ValiderArchivage(dossier, true);
            Assert.Contains(poste.SurLeServeur(dossier).EtapesSignature, e => e.Key == "ArchivageValide");
        }

        [Fact]
        public void LesJustificatifsDuClientSeTelechargentEnArchiveZip()
        {
            var poste = Poste.Connecte(Serveur, "jdupont");
            var dossier = poste.NouveauDossier();
            var contexte = poste.Programme.Get<GestionDocContext>();
            contexte.DemarreGestionDoc(dossier);

            // Saved as a .zip in the user's cache, then handed to the system's default handler, which Mono lacks here.
            var nom = "justificatifs-" + Guid.NewGuid().ToString("N");
            Assert.Throws<ExceptionTechnique>(() => contexte.TelechargerDocumentsSurTarificationEnCours(nom));
            var cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), @"Cache_Files_Client_Telefi\");
            var fichier = Directory.GetFiles(cache).Single(f => f.Contains(nom));
            Assert.EndsWith(".zip", fichier);
            using (var archive = ZipFile.OpenRead(fichier))
            using (var liste = archive.GetEntry("Justificatifs client.pdf").Open())
            {
                var debut = new byte[4];
                liste.Read(debut, 0, 4);
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(debut));
            }
        }
    }
}
