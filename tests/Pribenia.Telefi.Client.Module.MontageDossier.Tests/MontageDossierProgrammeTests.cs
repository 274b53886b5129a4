using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using PdfSharp.Pdf.IO;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.InformationsFinancieres;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// A file built end to end in the program as App starts it, on the stand-in server: a dealership seller logs in,
    /// the home screen's new file goes to the file-building context, the screens' entries reach the file manager,
    /// the orchestrator prices it on the TL3 engine with the stand-in's price policy, then the file is saved, read
    /// back as the portfolio reads it, its quote printed and the file transferred to the agency.
    /// </summary>
    [Collection("Programme")]
    public class MontageDossierProgrammeTests
    {
        private readonly HoteServeurTelefi Serveur;

        public MontageDossierProgrammeTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        private static double Annuite(double capital, double i, int n)
        {
            return capital * i / (1 - Math.Pow(1 + i, -n));
        }

        private static string[] FichiersDuCache()
        {
            var dossier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), @"Cache_Files_Client_Telefi\");
            return Directory.Exists(dossier) ? Directory.GetFiles(dossier) : new string[0];
        }

        [Fact]
        public void UnCreditEstMonteTarifeSauvegardeImprimeEtTransfere()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            Assert.True(programme.Get<ITelefiGlobalContext>().EstEnModeConcession);

            // The home screen's "new file"; vehicle, client and financing as the screens' models map them onto the file
            // (Bien, Tiers01, Tarification01).
            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);
            var demande = affaire.Demande;

            // The rate: the market's reference rate plus the delta of the policy the orchestrator applied.
            var politique = Serveur.Entrepot.Liste<PolitiquePrix>("PolitiquesPrix").Single(p => p.IdPolitiquePrix == demande.MetaDonneesPolitiquePrix.PolitiquePrixCode);
            var tauxMarche = Serveur.Entrepot.Liste<TauxMarche>("FindAllTauxReferenceMarche").Single(t => t.CodeMarche == "A").Taux;
            var taux = tauxMarche + politique.DeltaValide;
            Assert.Equal(36, demande.Tarif.Duree);
            Assert.Equal(Math.Round(Annuite(10000, taux / 100 / 12, 36), 2), demande.Tarif.Paliers[0].Montant, 2);

            // Saved: the server gives the file its id and holds the payment; the portfolio reads it back.
            Assert.True(affaire.PeutSauvegarderTarificationEnCours());
            affaire.SauvegarderTarification();
            var id = demande.Tarif.Identifiants.Id;
            Assert.True(id > 0);
            var relu = programme.Get<IServiceMetierTelefi>().MontageDossierGetChargementTarifBO(demande.Utilisateur, demande.Tarif.Identifiants);
            Assert.Equal(demande.Tarif.Paliers[0].Montant, relu.TarifBO.EcheancierFinancier.Paliers.First().ValeurMensuelHorsPrestation.Value, 2);

            // The quote: the PDF naming the file is written in the client's cache, then handed to the system (absent here).
            var avant = FichiersDuCache();
            Assert.Throws<Win32Exception>(() => affaire.EditerDevisTarificationEnCours(30));
            var devis = Assert.Single(FichiersDuCache().Except(avant));
            Assert.Equal("Devis - dossier " + id, PdfReader.Open(devis, PdfDocumentOpenMode.ReadOnly).Info.Title);

            // The transfer to the agency: checked, started, and the status changes on the server.
            var transfert = programme.Get<TransfertTarificationVersAgenceManager>();
            var termine = new ManualResetEventSlim();
            TransfertVersAgenceTermineEventArgs resultat = null;
            transfert.TransfertVersAgenceTermine += (s, e) => { resultat = e; termine.Set(); };
            transfert.DemarreTransfertTarificationVersAgence(affaire);
            Assert.True(termine.Wait(TimeSpan.FromSeconds(60)));
            Assert.True(resultat.AffaireTransferee, resultat.Message);
            Assert.Equal(ServiceTelefi.StatutTransfereAgence, Serveur.Entrepot.Dossier(id).Tarif.Statut);
        }

        [Fact]
        public void UnDossierCompletPasseLEtapeTiersEtLAssistantOuvreLeTransfertApresLesInformationsFinancieres()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            var affaire = montage.GestionnaireAffaireEnCours;

            // A new car and its financing (Bien01Auto, Tarification01), a private client as Tiers01 and Tiers02 require him.
            affaire.NotifyPropertyChange(x => x.Bien.Nature.Code, "VP");
            affaire.NotifyPropertyChange(x => x.Bien.Marque.Code, "REN");
            affaire.NotifyPropertyChange(x => x.Bien.ModeleSaisi, "Clio TCe 90 Evolution");
            affaire.NotifyPropertyChange(x => x.Bien.Energie.Code, "ESS");
            affaire.NotifyPropertyChange(x => x.Bien.PuissanceFiscale, 5);
            affaire.NotifyPropertyChange(x => x.Bien.AGarantieConstructeur, true);
            affaire.NotifyPropertyChange(x => x.Bien.FraisNonTaxes, 0d);
            affaire.NotifyPropertyChange(x => x.Bien.MontantPrixAchatTTC, 12000d);
            affaire.NotifyPropertyChange(x => x.TypeApprocheFinancement.Code, "D");
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, 36);
            affaire.NotifyPropertyChange(x => x.Tarif.MontantApportTTC, "2000");
            affaire.NotifyPropertyChange(x => x.Contractant.Civilite.Code, "M");
            affaire.NotifyPropertyChange(x => x.Contractant.Nom, "Martin");
            affaire.NotifyPropertyChange(x => x.Contractant.Prenom, "Paul");
            affaire.NotifyPropertyChange(x => x.Contractant.AdresseEmail, "paul.martin@exemple.fr");
            affaire.NotifyPropertyChange(x => x.Contractant.TelPortable, "0612345678");
            affaire.NotifyPropertyChange(x => x.Contractant.Adresse.Adresse1, "10 place du Théâtre");
            affaire.NotifyPropertyChange(x => x.Contractant.Adresse.CodePostalSaisi, "59000");
            affaire.NotifyPropertyChange(x => x.Contractant.Adresse.VilleSaisie, "Lille");
            affaire.NotifyPropertyChange(x => x.Contractant.DateNaissance, new DateTime(1980, 5, 1));
            affaire.NotifyPropertyChange(x => x.Contractant.LieuNaissance.CodePostalSaisi, "59000");
            affaire.NotifyPropertyChange(x => x.Contractant.LieuNaissance.VilleSaisie, "Lille");
            affaire.NotifyPropertyChange(x => x.Contractant.SituationImmobiliere.Code, "LOC");
            affaire.NotifyPropertyChange(x => x.Contractant.DateSituationImmobiliere, new DateTime(2015, 1, 1));
            affaire.NotifyPropertyChange(x => x.Contractant.ContratTravail.Code, "CDI");
            affaire.NotifyPropertyChange(x => x.Contractant.Profession.Code, "CAD");
            affaire.NotifyPropertyChange(x => x.Contractant.SecteurActivite.Code, "PRIV");
            affaire.NotifyPropertyChange(x => x.Contractant.DateDebutSituationPro, new DateTime(2010, 1, 1));
            affaire.NotifyPropertyChange(x => x.Contractant.RaisonSocialeEmployeur, "Acme");
            affaire.NotifyPropertyChange(x => x.Contractant.SituationFamiliale.Code, "CEL");
            // IBAN/BIC entry is on (_STOP_RIB OUI): the client's BIC, as Tiers08 hands it on to the file.
            affaire.NotifyPropertyChange(x => x.Contractant.CoordonneesBancaires.Bic, "BNORFRPPXXX");
            // The CO2 typed on the vehicle screen brings its eco-tax.
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            programme.AttendEcran<Bien01AutoViewModel>().Model.CO2 = 110;

            Assert.True(affaire.GestionValidationEstTiersValide());
            Assert.True(affaire.GestionValidationEstSignatureElectroniqueValide());
            // Its parties' dates (born 1980, housed since 2015, employed since 2010) are not too old: the save is offered.
            Assert.True(affaire.PeutSauvegarderTarificationEnCours(), string.Join(" | ", affaire.Demande.MetaDonneesValidation.GetErreurs()));

            // From the last screen of the parties step, the next screen is the first of the transfer wizard.
            programme.Shell.OpenScreen<Tiers08ViewModel>();
            programme.AttendEcran<Tiers08ViewModel>();
            programme.Shell.OpenNextScreen();
            programme.AttendEcran<TransfertDossier01ViewModel>();
        }

        /// <summary>
        /// A new file of the seller for a married private client, whose husband the seller ticks as co-borrower on Tiers03,
        /// in the spouse relation.
        /// </summary>
        private (Programme, GestionnaireAffaire, Tiers03ViewModel) CoEmprunteurCoche(string login)
        {
            var programme = Connexion.Connecte(Serveur, login);
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            var affaire = montage.GestionnaireAffaireEnCours;
            affaire.NotifyPropertyChange(x => x.Contractant.Nom, "Martin");
            affaire.NotifyPropertyChange(x => x.Contractant.Prenom, "Claire");
            affaire.NotifyPropertyChange(x => x.Contractant.SituationFamiliale.Code, "MAR");
            programme.Shell.OpenScreen<Tiers03ViewModel>();
            var tiers03 = programme.AttendEcran<Tiers03ViewModel>();
            tiers03.Model.EstActifCoContractant = true;
            tiers03.Model.TypeRelationTiersCodeCoContractant = "CONJ";
            tiers03.Model.TypeTiersCodeCoContractant = "PART-PART";
            tiers03.Model.CiviliteCodeCoContractant = "M";
            tiers03.Model.NomCoContractant = "Martin";
            tiers03.Model.PrenomCoContractant = "Paul";
            tiers03.Model.SituationFamilialeCodeCoContractant = "MAR";
            return (programme, affaire, tiers03);
        }

        [Fact]
        public void UnCoEmprunteurCocheSurTiers03EstActifSaRelationSeChoisitEtSesEcransSOuvrent()
        {
            var (programme, affaire, tiers03) = CoEmprunteurCoche("jdupont");
            var demande = affaire.Demande;

            // Tiers03: the ticked co-borrower is active, the guarantor is not; a married private client's co-borrower is
            // offered the spouse relation only, and it is the file's.
            Assert.True(demande.CoContractant.EstActive);
            Assert.False(demande.Caution.EstActive);
            Assert.Equal(new[] { "CONJ" }, tiers03.ListTypeRelationTiersCoContractant.Select(r => r.First));
            Assert.Equal("CONJ", demande.CoContractant.TypeRelationTiers.Code);

            // The wizard opens the co-borrower's screens next: Tiers04 (address, contact), then Tiers05.
            programme.Shell.OpenNextScreen();
            var tiers04 = programme.AttendEcran<Tiers04ViewModel>();
            tiers04.Model.AdresseAdresse1 = "10 place du Théâtre";
            tiers04.Model.AdresseCodePostalSaisi = "59000";
            tiers04.Model.AdresseVilleSaisie = "Lille";
            tiers04.Model.EMail = "paul.martin@exemple.fr";
            tiers04.Model.TelMobile = "0612345679";
            programme.Shell.OpenNextScreen();
            programme.AttendEcran<Tiers05ViewModel>();
        }

        [Fact]
        public void LeVendeurQuiPeutPermuterEchangeEmprunteurEtCoEmprunteurSurTiers08()
        {
            // The confirmed seller holds the swap of borrower and co-borrower (FOPV_PERM).
            var (programme, affaire, _) = CoEmprunteurCoche("hrenard");

            // Two private persons: Tiers08 offers the swap, which makes the co-borrower the client.
            programme.Shell.OpenScreen<Tiers08ViewModel>();
            var tiers08 = programme.AttendEcran<Tiers08ViewModel>();
            Assert.True(tiers08.EstPermutationPossible);
            tiers08.PermuterTiers();
            Assert.Equal("Paul", affaire.Demande.Contractant.Prenom);
            Assert.Equal("Claire", affaire.Demande.CoContractant.Prenom);
        }

        [Fact]
        public void LePortePrixDuDossierTarifeSImprimeDepuisLEcranDImpression()
        {
            // The confirmed seller holds the price tag (FOPV_EPP); a catalogue car and its financing.
            var programme = Connexion.Connecte(Serveur, "hrenard");
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            var affaire = montage.GestionnaireAffaireEnCours;
            affaire.NotifyPropertyChange(x => x.Bien.Nature.Code, "VP");
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            var bien = programme.AttendEcran<Bien01AutoViewModel>();
            bien.Model.MarqueCode = "REN";
            bien.Model.GammeCode = "CLIO";
            bien.Model.ModeleCode = 1001;
            bien.Model.MontantPrixAchatTTC = 18900d;
            bien.Model.FraisNonTaxes = 0d;
            bien.Model.GarantieConstructeur = 24;
            affaire.NotifyPropertyChange(x => x.Contractant.Nom, "Martin");
            affaire.NotifyPropertyChange(x => x.Contractant.Prenom, "Claire");
            affaire.NotifyPropertyChange(x => x.TypeApprocheFinancement.Code, "D");
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, 36);

            // The pricing screen's print opens the printing screen, which offers the price tag.
            programme.Shell.OpenScreen<Tarification02ViewModel>();
            programme.AttendEcran<Tarification02ViewModel>().ImprimerTarification();
            var impression = programme.AttendEcran<ImpressionViewModel>();
            Assert.True(impression.PeutEditerPortePrix);

            // The price tag, a PDF of the file, is written in the client's cache, then handed to the system (absent here).
            var avant = FichiersDuCache();
            Assert.Throws<Win32Exception>(() => impression.ImprimerPrix());
            var portePrix = Assert.Single(FichiersDuCache().Except(avant));
            Assert.StartsWith("Porte-prix - dossier", PdfReader.Open(portePrix, PdfDocumentOpenMode.ReadOnly).Info.Title);
        }

        [Fact]
        public void RepondreALaQuestionDeSauvegardeOuvreLEcranDemande()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            programme.Shell.OpenScreen("MontageDossier", "Bien");
            programme.AttendEcran<Bien01AutoViewModel>();

            // The home menu while the file is not saved: the save question; Annuler stays on the file.
            programme.Shell.OpenScreen("Core", "Accueil", "Accueil");
            var question = programme.Shell.QuestionDialog;
            question.SelectAnswer(question.Buttons.Single(b => (string)b.Content == "Annuler").Answer);
            Assert.Null(programme.Shell.QuestionDialog);
            Assert.IsType<Bien01AutoViewModel>(programme.Shell.CurrentPresenter);
            Assert.True(montage.AGestionnaireAffaireEnCours);

            // Asked again, OK abandons the file (nothing to save yet) and the home screen asked for opens.
            programme.Shell.OpenScreen("Core", "Accueil", "Accueil");
            question = programme.Shell.QuestionDialog;
            question.SelectAnswer(question.Buttons.Single(b => (string)b.Content == "OK").Answer);
            programme.AttendEcran<AccueilHostViewModel>();
            Assert.False(montage.AGestionnaireAffaireEnCours);
        }

        [Fact]
        public void UneSauvegardeQuiEchoueEnQuittantLeMontageGardeLeDossier()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            var affaire = Montage.NouvelleAffaire(programme, null, 12000d, 2000d, 36);
            programme.Shell.OpenScreen<Tarification02ViewModel>();
            programme.AttendEcran<Tarification02ViewModel>();

            // Leaving for the home screen, the seller answers Oui (save) while the server no longer knows his account.
            programme.Shell.OpenScreen("Core", "Accueil", "Accueil");
            var question = programme.Shell.QuestionDialog;
            Utilisateur compte;
            int rang;
            lock (Serveur.Entrepot.Verrou)
            {
                compte = Serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
                rang = Serveur.Entrepot.Utilisateurs.IndexOf(compte);
                Serveur.Entrepot.Utilisateurs.RemoveAt(rang);
            }
            try
            {
                question.SelectAnswer(question.Buttons.Single(b => (string)b.Content == "Oui").Answer);
            }
            finally
            {
                lock (Serveur.Entrepot.Verrou)
                {
                    Serveur.Entrepot.Utilisateurs.Insert(rang, compte);
                }
            }

            // The failure is shown and the unsaved file stays in progress, priced as it was.
            Assert.True(question.HasAnswerResultMessageToShow);
            question.ValiderLectureMessage();
            Assert.Same(affaire, montage.GestionnaireAffaireEnCours);
            Assert.False(affaire.EstTarificationEnCoursSauvegardee());
            Assert.True(affaire.Demande.Tarif.Paliers[0].Montant > 0);
        }
    }
}
