/*
 * Drives the home screen that opens after login, and checks which home each user gets and how its
 * actions pass work on to the file-building context and the global context. Each test starts a
 * fresh Programme, waits for the login screen or the home host, opens the home part and inspects
 * the presenter the host sets. Expected users are read from the server fixture's store under its
 * lock. The Windows-account tests run inside a CompteWindows scope so that internal authentication
 * finds the agency analyst. Mode and in-progress changes are recorded by handlers subscribed
 * before the actions that raise them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Xunit;

namespace Pribenia.Telefi.Client.Tests
{
    /// <summary>
    /// Membership of the "Programme" collection keeps these tests from running in parallel with the
    /// other classes in it, which also start the program against the same server, and lets xUnit
    /// inject that collection's ServeurFixture.
    /// </summary>
    [Collection("Programme")]
    public class AccueilTests
    {
        /// <summary>
        /// The shared server, whose store of users is read here under its Verrou lock.
        /// </summary>
        private readonly ServeurFixture Serveur;

        public AccueilTests(ServeurFixture serveur)
        {
            Serveur = serveur;
        }

        [Fact]
        public async Task EnModeConcessionUneNouvelleAffaireEstConfieeAuContexteDeMontage()
        {
            Utilisateur utilisateur;
            // The store is shared with the running server, so the user list is read under its
            // lock; Single fails the test if the login is missing or occurs twice, compared
            // case-insensitively.
            lock (Serveur.Hote.Entrepot.Verrou)
            {
                utilisateur = Serveur.Hote.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, "jdupont", StringComparison.OrdinalIgnoreCase));
            }

            // The login screen only appears after the wait window, hence AttendEcranApresAttente
            // here and AttendEcran for the screens that follow.
            var programme = new Programme().Demarre();
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = utilisateur.Login;
            login.Model.Password = utilisateur.MotDePasse;
            // The action is run by name through ActionExecutor, as the view would run it; true
            // means it ran, and success shows only in the screen that follows.
            Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
            var hote = programme.AttendEcran<AccueilHostViewModel>();

            // The home view asks for its part when it loads.
            hote.OuvreAccueilPart();
            // This external seller gets the plain AccueilViewModel, not the channel home that the
            // internal analyst gets in the tests below.
            var accueil = Assert.IsType<AccueilViewModel>(hote.CurrentPresenter);
            // The home opens in dealership mode, checked through the referential's list of
            // file-building modes.
            Assert.True(programme.Get<IReferentielRepository>().MontageDossierModes.EstModeConcession(accueil.Model.MontageDossierModeEnCours));
            // The seller has no access to the news (FOPV_ACCESACTUALITE): the home shows none.
            Assert.False(accueil.AfficheInformationNouveaute);

            // The cast reaches AGestionnaireAffaireEnCours on the concrete context; the list
            // records every value raised by MontageDossierEnCoursChanged, so the test can require
            // exactly one event, carrying true.
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            var enCours = new List<bool>();
            montage.MontageDossierEnCoursChanged += (sender, e) => enCours.Add(e.Value);
            Assert.False(montage.AGestionnaireAffaireEnCours);

            // Starting a file from the home must create the file handler, raise the event once,
            // move the shell to the MontageDossier module and leave no wait screen behind.
            accueil.DemarreNouvelleAffaire("MontageDossier", "Bien");
            Assert.True(montage.AGestionnaireAffaireEnCours);
            Assert.Equal(new[] { true }, enCours);
            Assert.Equal("MontageDossier", programme.Shell.ViewModelPathCurrent.ModuleName);
            Assert.False(programme.Shell.EcranAttenteEstVisible);
        }

        [Fact]
        public async Task LesActualitesSAffichentALAccueilDuVendeurQuiYAAcces()
        {
            // The confirmed seller holds the news access (FOPV_ACCESACTUALITE) and the news are on (ACTUALITE_ACTIV OUI).
            var programme = new Programme().Demarre();
            // This user's credentials are set on the server's side; only the news indicator of the
            // home is checked.
            var login = programme.AttendEcranApresAttente<SaisieLoginMotDePasseViewModel>();
            login.Model.Login = "hrenard";
            login.Model.Password = "Renard123";
            Assert.True(await new ActionExecutor(login).Execute("Authentifier"));
            var hote = programme.AttendEcran<AccueilHostViewModel>();
            hote.OuvreAccueilPart();
            Assert.True(Assert.IsType<AccueilViewModel>(hote.CurrentPresenter).AfficheInformationNouveaute);
        }

        [Fact]
        public void PourLeCompteDe_UnCodeDeConcessionInconnuNeDonneAucuneConcession_UneConcessionConnueValideLeMode()
        {
            // The agency analyst, who holds the right to build files for a dealership (FOPV_COMPTEDE).
            using (new CompteWindows(Serveur.Hote, @"DOMAINE\pmartin"))
            {
                // The -a Interne options take the identity from the Windows account set by
                // CompteWindows, so no login screen comes and the host follows the wait window
                // directly.
                var programme = new Programme("-a", "Interne").Demarre();
                var hote = programme.AttendEcranApresAttente<AccueilHostViewModel>();
                hote.OuvreAccueilPart();
                // The analyst may also work for an acquisition channel: the channel home, which offers both.
                var accueil = Assert.IsType<AccueilModeCanalViewModel>(hote.CurrentPresenter);
                // The sub-model is kept in a variable because the home's search action updates it
                // in place and the assertions read it after each search.
                var pourLeCompteDe = accueil.Model.MontageDossierEnModePourLeCompteDe;
                Assert.True(pourLeCompteDe.EstModeActif);

                // An unknown code is kept as typed but finds no dealership, so the mode cannot be
                // validated; the miss is not reported as a shell error either.
                accueil.MontageDossierEnModePourLeCompteDeRechercherConcession("C9999");
                Assert.Equal("C9999", pourLeCompteDe.ConcessionCode);
                Assert.Null(pourLeCompteDe.Concession);
                Assert.False(pourLeCompteDe.PeutValiderMode);
                Assert.Empty(programme.Shell.Model.Erreurs);

                // A dealership of the server with its address and one market: found, and the mode validated at once.
                accueil.MontageDossierEnModePourLeCompteDeRechercherConcession("C0002");
                // A known code fills in the dealership and, with no separate validate call, puts
                // the global context in the for-the-account-of mode on that dealership.
                Assert.Equal("Auto Sud", pourLeCompteDe.Concession.RaisonSociale1);
                Assert.True(pourLeCompteDe.PeutValiderMode);
                var contexte = programme.Get<ITelefiGlobalContext>();
                Assert.True(contexte.EstEnModePourLeCompteDe);
                Assert.Equal("C0002", contexte.ConcessionEnCours.CodeConcession);
                Assert.Empty(programme.Shell.Model.Erreurs);
            }
        }

        [Fact]
        public void PourLeCompteDUnCanalAcquisitionInterne_LAnalysteChoisitOrigineEtCampagne_LaNouvelleAffaireEstConfieeAuMontage()
        {
            // The agency analyst holds the pricing for an internal acquisition channel (FOPV_TARCANACQ).
            using (new CompteWindows(Serveur.Hote, @"DOMAINE\pmartin"))
            {
                var programme = new Programme("-a", "Interne").Demarre();
                var hote = programme.AttendEcranApresAttente<AccueilHostViewModel>();
                hote.OuvreAccueilPart();
                var accueil = Assert.IsType<AccueilModeCanalViewModel>(hote.CurrentPresenter);
                // The channel sub-model; its lists are filled from the server's referential once
                // the previous entry is set.
                var canal = accueil.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition;
                Assert.True(canal.EstModeActif);

                // The client, then the origin, campaign and description of a channel of the server's referential: the
                // home reads each entry on its model's change, handed on from the channel's sub-models.
                canal.Contractant.TypeContractantCode = canal.Contractant.TypesContractant.Single(t => t.Second == "Particulier").First;
                canal.Contractant.CiviliteCode = "MME";
                canal.Contractant.Nom = "BERGER";
                canal.Contractant.Prenom = "Alice";
                // Each list holds exactly one entry for this channel, so Assert.Single both checks
                // that and picks its code (First of the pair); the three codes together fill in
                // canal.Canal.
                canal.OrigineCode = Assert.Single(canal.Origines).First;
                canal.CampagneCode = Assert.Single(canal.Campagnes).First;
                canal.DescriptifCampagneCode = Assert.Single(canal.DescriptifsCampagne).First;
                Assert.NotNull(canal.Canal);
                Assert.True(canal.PeutValiderMode);

                // Validating puts the global context in the internal-channel mode, holding the
                // same Canal object that was chosen on the home.
                accueil.MontageDossierEnModePourLeCompteDUnCanalAcquisitionValider();
                var contexte = programme.Get<ITelefiGlobalContext>();
                Assert.True(contexte.EstEnModePourLeCompteDUnCanalAcquisitionInterne);
                Assert.Same(canal.Canal, contexte.CanalEnCours);

                var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
                accueil.DemarreNouvelleAffaire("MontageDossier", "Bien");
                // A file started in channel mode goes to the file-building context like one
                // started in dealership mode.
                Assert.True(montage.AGestionnaireAffaireEnCours);
                // The file is the channel's: its default dealership brings it, for the client typed on the home.
                var demande = montage.GestionnaireAffaireEnCours.Demande;
                Assert.Equal("C0001", demande.Apporteur.CodeConcession);
                Assert.Equal("BERGER", demande.Contractant.Nom);
                Assert.Equal("MontageDossier", programme.Shell.ViewModelPathCurrent.ModuleName);
                Assert.Empty(programme.Shell.Model.Erreurs);
            }
        }

        [Fact]
        public void EnModeCanalInterneLAnalystePassePourLeCompteDeLApporteurDuCanal_ChaqueModeEstAnnonceAvecSesSeulsIndicateurs()
        {
            using (new CompteWindows(Serveur.Hote, @"DOMAINE\pmartin"))
            {
                var programme = new Programme("-a", "Interne").Demarre();
                var hote = programme.AttendEcranApresAttente<AccueilHostViewModel>();
                hote.OuvreAccueilPart();
                var accueil = Assert.IsType<AccueilModeCanalViewModel>(hote.CurrentPresenter);
                var contexte = programme.Get<ITelefiGlobalContext>();
                // Each MontageDossierModeChanged event is kept in order, so the test can count the
                // mode changes and read the flags each one carried.
                var modes = new List<MontageDossierModeChangedEventArgs>();
                contexte.MontageDossierModeChanged += (sender, e) => modes.Add(e);

                var canal = accueil.Model.MontageDossierEnModePourLeCompteDUnCanalAcquisition;
                // The same channel choice as above but without civility or names, which is still
                // enough for validation to raise a mode change.
                canal.Contractant.TypeContractantCode = canal.Contractant.TypesContractant.Single(t => t.Second == "Particulier").First;
                canal.OrigineCode = Assert.Single(canal.Origines).First;
                canal.CampagneCode = Assert.Single(canal.Campagnes).First;
                canal.DescriptifCampagneCode = Assert.Single(canal.DescriptifsCampagne).First;
                accueil.MontageDossierEnModePourLeCompteDUnCanalAcquisitionValider();
                // Exactly one event follows validation; it flags the internal channel and not the
                // web-indirect one, and the channel's own dealership becomes the current one.
                var modeCanal = Assert.Single(modes);
                Assert.True(modeCanal.EstEnModePourLeCompteDUnCanalAcquisitionInterne);
                Assert.False(modeCanal.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect);
                Assert.Equal("C0001", contexte.ConcessionEnCours.CodeConcession);

                // The channel panel closed, the channel's own dealership on the channel's market: the channel is left, and the
                // new mode is told.
                accueil.MontageDossierEnModePourLeCompteDUnCanalAcquisitionAnnuler();
                // Cancelling and then searching for the same dealership code together raise
                // exactly one more event, which carries only the for-the-account-of flag, and the
                // channel is cleared from the context.
                accueil.MontageDossierEnModePourLeCompteDeRechercherConcession("C0001");
                Assert.True(contexte.EstEnModePourLeCompteDe);
                Assert.Null(contexte.CanalEnCours);
                Assert.Equal(2, modes.Count);
                Assert.True(modes[1].EstEnModePourLeCompteDe);
                Assert.False(modes[1].EstEnModePourLeCompteDUnCanalAcquisitionInterne);
            }
        }
    }
}
