using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Tests;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// A file built, priced and saved by the dealership seller, then resumed from the portfolio into the file-building
    /// module and duplicated there (Portefeuille01's ModifierAffaire and DupliquerAffaire, through the context they call).
    /// </summary>
    [Collection("Programme")]
    public class ReprendreDupliquerTests
    {
        private readonly HoteServeurTelefi Serveur;

        public ReprendreDupliquerTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void UnDossierSauvegardeEstReprisAvecSesDonneesPuisDuplique()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            affaire.SauvegarderTarification();
            var sauve = affaire.Demande;
            var id = sauve.Tarif.Identifiants.Id;
            var mensualite = sauve.Tarif.Paliers[0].Montant;
            Assert.True(id > 0);

            // Resumed from the portfolio's search row: the file-building module holds the saved file, id and data.
            var portefeuille = programme.Get<PortefeuilleContext>();
            var enCours = CritereRechercheAffaires.RechercheConcession(programme.Get<IReferentielRepository>().TypePhases.EnCours, null, null, null);
            var identifiant = portefeuille.RechercheAffaires(enCours).Resultat.Single(t => t.IdTarification == id)
                .GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours);
            portefeuille.ModifierAffaire(identifiant);
            var repris = montage.GestionnaireAffaireEnCours.Demande;
            Assert.NotSame(sauve, repris);
            Assert.True(montage.GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee());
            Assert.Equal(id, repris.Tarif.Identifiants.Id);
            Assert.Equal("Martin", repris.Contractant.Nom);
            Assert.Equal(12000d, repris.Bien.MontantPrixAchatTTC);
            Assert.Equal(36, repris.Tarif.Duree);
            Assert.Equal(mensualite, repris.Tarif.Paliers[0].Montant, 2);

            // Duplicated: the server copies the file under a new id, opened as a file not yet saved, with the same data.
            portefeuille.DupliqueTarification(identifiant);
            var copie = montage.GestionnaireAffaireEnCours.Demande;
            Assert.False(montage.GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee());
            Assert.True(copie.Tarif.Identifiants.Id > id);
            Assert.Equal("Martin", copie.Contractant.Nom);
            Assert.Equal(12000d, copie.Bien.MontantPrixAchatTTC);
            Assert.Equal(36, copie.Tarif.Duree);
            Assert.Equal(mensualite, copie.Tarif.Paliers[0].Montant, 2);
        }

        [Fact]
        public void UnDossierDuFichierDeDonneesEstReprisAvecSesDonnees()
        {
            // 90002, built by jdupont's dealership (C0001) and stored by the stand-in's data file, not saved in this run.
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            var portefeuille = programme.Get<PortefeuilleContext>();
            var enCours = CritereRechercheAffaires.RechercheConcession(programme.Get<IReferentielRepository>().TypePhases.EnCours, null, null, null);
            var identifiant = portefeuille.RechercheAffaires(enCours).Resultat.Single(t => t.IdTarification == 90002)
                .GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours);
            portefeuille.ModifierAffaire(identifiant);
            var repris = montage.GestionnaireAffaireEnCours.Demande;
            Assert.Equal(90002, repris.Tarif.Identifiants.Id);
            Assert.Equal("LEROY", repris.Contractant.Nom);
            Assert.Equal(11000d, repris.Bien.MontantPrixAchatTTC);
            Assert.Equal(36, repris.Tarif.Duree);
            Assert.Empty(repris.MetaDonneesValidation.GetErreurs());
        }
    }
}
