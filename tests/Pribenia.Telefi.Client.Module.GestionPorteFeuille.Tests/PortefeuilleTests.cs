/*
 * Drives the portfolio module end to end against the server host owned by the shared fixture: each
 * test connects a program, runs a portfolio action through PortefeuilleContext or a screen opened
 * through the shell, and then reads what the call left in the server's store. There are two ways
 * to connect. Connexion.Connecte logs in a dealership account, and ConnecteAgence puts an internal
 * account straight into the global context. Recherche and Etudie fetch the file through the same
 * searches the portfolio uses, so its identifier and possible actions come from the server. Every
 * read of the store holds Entrepot.Verrou. Tests in the "Programme" collection run one at a time,
 * and several of them change file 90001.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Documents.Tests;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;
using DecisionMainViewModel = Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision.DecisionMainViewModel;
using NotesDecisionViewModel = Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision.GestionNotesViewModel;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// The portfolio jobs of a dealership seller (jdupont, concession C0001) over the stand-in server, whose data file
    /// holds his file 90001, transferred to the agency. The search screen (Portefeuille01) does not open under Mono: its
    /// initial model lists the installed browsers in models holding a WPF ImageSource, a type Mono lacks. Its actions are
    /// driven here through the portfolio context it calls, and the screens it opens through the shell, as it opens them.
    /// </summary>
    [Collection("Programme")]
    public class PortefeuilleTests
    {
        /// <summary>
        /// The file most tests work on. Earlier tests may already have added notes, mails, events
        /// or mandates to it, so checks read the last entry or compare counts taken before the
        /// action, and never assume an empty history.
        /// </summary>
        private const long Dossier = 90001;

        /// <summary>
        /// The host from the collection fixture. Its Entrepot is the data the client's service
        /// calls read and write, and it is read directly to check their effect.
        /// </summary>
        private readonly HoteServeurTelefi Serveur;

        public PortefeuilleTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        /// <summary>
        /// The agency analyst (Paul Martin), an internal account: the program started on the internal endpoints, the
        /// account connected as a successful Windows login leaves it (its credentials carry the account's login).
        /// </summary>
        private static Programme ConnecteAgence(HoteServeurTelefi serveur)
        {
            // Taken from the store under its lock, so that the copy passed to the client is made
            // from a settled object.
            Utilisateur compte;
            lock (serveur.Entrepot.Verrou)
            {
                // Single fails the test at once if the store holds no matching internal account,
                // or more than one.
                compte = serveur.Entrepot.Utilisateurs.Single(u => u.Nom == "Martin" && !u.IsExterne);
            }
            var programme = new Programme("-a", "Interne").Demarre();
            var initialiseur = programme.Get<BackgroundComponentsInitializer>();
            // Waits for the background initializer before any service is fetched, so the
            // environment and personalisation calls below run on a started program.
            Programme.Attend(() => initialiseur.IsInitialized);
            // Round-trips the account through DataContractSerializer, so the global context gets
            // its own instance rather than the object held in the server's store.
            var serialiseur = new DataContractSerializer(typeof(Utilisateur));
            using (var flux = new MemoryStream())
            {
                serialiseur.WriteObject(flux, compte);
                // WriteObject leaves the stream at its end, and ReadObject reads from the current
                // position, so the stream has to be rewound to 0 first.
                flux.Position = 0;
                var contexteGlobal = programme.Get<ITelefiGlobalContext>();
                var serveurMetier = programme.Get<IServiceMetierTelefi>();
                // Sets the environment, then the user, then the personalisation. The
                // personalisation is fetched for UtilisateurEnCours, so it must come after
                // DefinitUtilisateurConnecte.
                contexteGlobal.DefinitEnvironnementServeur(serveurMetier.ApplicationGetEnvironnementServeur());
                contexteGlobal.DefinitUtilisateurConnecte((Utilisateur)serialiseur.ReadObject(flux));
                contexteGlobal.DefinitUtilisateurPersonnalisation(serveurMetier.AuthentificationGetPersonnalisation(contexteGlobal.UtilisateurEnCours));
            }
            // Fails here rather than later if the installed account does not put the context in
            // agency mode, which the agency searches of these tests need.
            Assert.True(programme.Get<ITelefiGlobalContext>().EstEnModeAgence);
            return programme;
        }

        private static async Task<T> Ouvre<T>(Programme programme, string ecran) where T : class
        {
            // The action's result is asserted before waiting, so a refused OpenScreen fails here
            // rather than as a wait for a screen that never comes.
            Assert.True(await new ActionExecutor(programme.Shell).Execute("OpenScreen", "GestionPortefeuille", "GestionPortefeuille", ecran));
            return programme.AttendEcran<T>();
        }

        /// <summary>The file as the search lists it (Portefeuille01 picks its rows from the last search).</summary>
        private static TarifList Recherche(Programme programme, long id)
        {
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            // A dealership search in the under-study phase with every other criterion null. Single
            // fails if the file is missing or listed twice, and the search also becomes the
            // context's DernierResultatRechercheAffaires.
            return contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(enEtude, null, null, null)).Resultat.Single(t => t.IdTarification == id);
        }

        /// <summary>
        /// The portfolio's study action on a file under study, as Portefeuille01ViewModel.EtudierAffaire runs it through the
        /// context: the file loaded for the decision has its dealership and the dealership's address (else TEL_157 or
        /// TEL_089 stops it), the study starts and the shell opens the decision.
        /// </summary>
        private static async Task<DecisionMainViewModel> Etudie(Programme programme, long id)
        {
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            // An agency search with every filter null or false. It finds the file through the
            // agency's view of the phase, not the dealership's.
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(enEtude, null, null, null, null, null, false, false, null)).Resultat.Single(t => t.IdTarification == id);
            // The study action must be among the row's possible actions, or the rest of the
            // sequence would test a path the screen never offers.
            Assert.True(ligne.ActionsPossibles.EtudierAffaire);
            var identifiant = ligne.GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours);
            // The row goes into the recent portfolio before the decision is started, the same
            // order the helper follows for every study.
            contexte.PortefeuilleRecentAddToCache(ligne);
            contexte.DemarreDecision(identifiant);
            // The decision's tariff is read back before the study starts, so a file loaded without
            // its dealership fails on these checks and not inside EtudieAffaire.
            var tarif = contexte.GetDecisionTarification().TarifBO;
            // The null-conditional turns a missing dealer into a failed NotNull rather than a
            // NullReferenceException.
            Assert.NotNull(tarif.Apporteur?.Concession);
            Assert.NotNull(tarif.ConcessionValide.Coordonnees);
            contexte.EtudieAffaire(identifiant);
            // The decision screen belongs to the Decision module, so it is opened by name and not
            // through Ouvre.
            Assert.True(await new ActionExecutor(programme.Shell).Execute("OpenScreen", "Decision", "Decision", "DecisionMain"));
            return programme.AttendEcran<DecisionMainViewModel>();
        }

        [Fact]
        public async Task LEtudeDUnDossierOuvreSaDecision()
        {
            var decision = await Etudie(ConnecteAgence(Serveur), Dossier);
            // The decision's single third party must carry the name held on file 90001 in the
            // server data.
            Assert.Contains("MARTIN", decision.Model.Tiers.Single().NomEtPrenom);
            // The expected text is formatted with the current culture, as the model's is: in en-US
            // it is "15,000.00", in fr-FR "15 000,00", so the check holds under either.
            Assert.Equal(15000.0.ToString("N2"), decision.Model.Montant);
        }

        [Fact]
        public async Task LaDecisionDUnDossierEnModeProjetListeSesNotes()
        {
            var programme = ConnecteAgence(Serveur);
            var decision = await Etudie(programme, Dossier);

            // The analyst works in project mode and the file comes from the dealership: its notes are offered.
            Assert.True(decision.PeutGererNotes);
            decision.GererNotes();
            var ecran = programme.AttendEcran<NotesDecisionViewModel>();
            // The first entry of a freshly opened notes screen is the blank, editable note for new
            // text.
            var saisie = ecran.NoteListViewModel.ListeNotes.First();
            Assert.False(saisie.IsReadOnly);
            saisie.Model.NoteText = "Revenus confirmés par l'employeur";
            ecran.Save();

            // Held on the file, and listed back with the notes of its project.
            lock (Serveur.Entrepot.Verrou)
            {
                // The note is stamped with the agency account's Windows login, compared
                // case-insensitively.
                Assert.Equal(@"DOMAINE\pmartin", Serveur.Entrepot.Dossier(Dossier).Notes.Last().LoginCreation, ignoreCase: true);
            }
            var listee = ecran.NoteListViewModel.ListeNotes.First();
            Assert.True(listee.IsReadOnly);
            // The summary names the project and the file (both 90001 here) before the text, so the
            // note appears among its project's notes.
            Assert.EndsWith("(90001/90001) : Revenus confirmés par l'employeur", listee.Model.Resume);
        }

        [Fact]
        public void LaRechercheRendLesDossiersDuServeurSelonLaPhaseLaConcessionEtLAgence_UnResultatVideResteVide()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            var phases = programme.Get<IReferentielRepository>().TypePhases;

            // Dealership: the file transferred to the agency is under study, not in progress.
            var enEtude = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(phases.EnEtude, null, null, null));
            Assert.True(enEtude.AResultat);
            var ligne = enEtude.Resultat.Single(t => t.IdTarification == Dossier);
            Assert.Equal("A000", ligne.CodeStatut);
            // The context keeps the very result object it returned, not a copy: the row selection
            // of the list reads from it.
            Assert.Same(enEtude, contexte.DernierResultatRechercheAffaires);
            // A file transferred to the agency has status A000 and is counted as under study, so
            // the in-progress phase must not list it.
            Assert.DoesNotContain(contexte.RechercheAffaires(CritereRechercheAffaires.RechercheConcession(phases.EnCours, null, null, null)).Resultat, t => t.IdTarification == Dossier);

            // Agency search, narrowed to a dealership: C0001 holds the file, another one nothing.
            var c0001 = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(phases.EnEtude, null, null, "C0001", null, null, false, false, null));
            Assert.Contains(c0001.Resultat, t => t.IdTarification == Dossier);
            // An unknown dealership code gives an empty result.
            var vide = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(phases.EnEtude, null, null, "C9999", null, null, false, false, null));
            Assert.False(vide.AResultat);
            // AResultat is false and Resultat is an empty list rather than null; Assert.Empty
            // would fail on null.
            Assert.Empty(vide.Resultat);
        }

        [Fact]
        public void LePortefeuilleRecentDeLAgenceGardeLesDossiersOuvertsEtLesRelitDuServeur()
        {
            var programme = ConnecteAgence(Serveur);
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(enEtude, null, null, null, null, null, false, false, null)).Resultat.Single(t => t.IdTarification == Dossier);
            Assert.True(contexte.PortefeuilleRecentAddToCache(ligne));
            // Adding the same row a second time still returns true.
            Assert.True(contexte.PortefeuilleRecentAddToCache(ligne));

            var recents = contexte.PortefeuilleRecentGetCacheDelta();
            // Single here shows that the delta lists the file only once after the two adds.
            Assert.Equal(Dossier, recents.Single(t => t.IdTarification == Dossier).IdTarification);
        }

        [Fact]
        public void LePortefeuilleRecentDeLAgenceOublieLesDossiersExpires()
        {
            var programme = ConnecteAgence(Serveur);
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(enEtude, null, null, null, null, null, false, false, null)).Resultat.Single(t => t.IdTarification == Dossier);
            Assert.True(contexte.PortefeuilleRecentAddToCache(ligne));

            // Read back with an expiration date after today: the file kept today has expired, it leaves the cache.
            var aujourdhui = programme.Get<IApplicationDateTime>().Today;
            bool aRafraichis;
            // The cache is read back with tomorrow as the limit, so an entry kept today is past it
            // and must be dropped.
            var recents = contexte.PortefeuilleRecentGetCacheWithExpiration(aujourdhui.AddDays(1), aujourdhui, false, out aRafraichis);
            // Dropping the entry sets the refreshed flag. The list is still returned, only without
            // the file.
            Assert.True(aRafraichis);
            Assert.NotNull(recents);
            Assert.DoesNotContain(recents, t => t.IdTarification == Dossier);
            // The delta forgets the file too, so a later read does not bring it back.
            Assert.DoesNotContain(contexte.PortefeuilleRecentGetCacheDelta(), t => t.IdTarification == Dossier);
        }

        [Fact]
        public async Task LaSyntheseMontreLeDossierDuServeur()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            contexte.DemarreSyntheseTarification(Recherche(programme, Dossier).GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            var synthese = await Ouvre<Portefeuille02ViewModel>(programme, "Portefeuille02");
            // Both the number and the 48-month duration come from the server's data for file
            // 90001, not from the client.
            Assert.Equal("90001", synthese.Model.NumeroTarification);
            Assert.Equal(48, synthese.Model.DureeFinancement);
        }

        [Fact]
        public async Task LesNotesOuvertesDepuisLaSyntheseLiberentLEcranDAttente()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            contexte.DemarreSyntheseTarification(Recherche(programme, Dossier).GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            var synthese = await Ouvre<Portefeuille02ViewModel>(programme, "Portefeuille02");
            // The notes action must be active on the synthesis before it is run.
            Assert.True(synthese.Model.ActionsPossibles.GererNotes.EstActive);

            Assert.True(await new ActionExecutor(synthese).Execute("GererNotes"));
            programme.AttendEcran<GestionNotesViewModel>();
            // Once the notes screen is shown, the waiting screen the action put up must be hidden
            // again.
            Assert.False(programme.Shell.EcranAttenteEstVisible);
        }

        /// <summary>
        /// A salesman on the old e-signature route (the tunnel, whose identity-documents step opens under Mono) signs the
        /// offer of his file under study from its synthesis.
        /// </summary>
        [Fact]
        public async Task LaSignatureElectroniqueDeLOffreSeLanceDepuisLaSyntheseDuDossierALEtude()
        {
            // A second seller, whose account takes the tunnel route for electronic signature.
            var programme = Connexion.Connecte(Serveur, "mleroy");
            var utilisateur = programme.Get<ITelefiGlobalContext>().UtilisateurEnCours;
            var services = programme.Get<IServiceMetierTelefi>();
            // His priced credit, saved and transferred to the agency.
            var tarif = new Tarif
            {
                Contractant = new TiersTarification { Tiers = new TiersParticulier { Nom = "Roux", Prenom = "Léa" } },
                Bien = new Bien(),
                Apporteur = new TiersApporteur { Concession = utilisateur.Concession },
                ProduitFinancement = new ProduitFinancement { TypeFinancement = new TypeFinancement { ProduitFinancier = "CRED" } },
                EcheancierApparent = new Echeancier { Paliers = new List<Palier> { new Palier { NumeroOrdre = 1, NombreMois = 36, ValeurMensuelAvecPrestation = 250 } } }
            };
            // Saving returns the new file's identifier, which the search below must find after the
            // transfer.
            var dossier = services.MontageDossierSauvegardeTarification(utilisateur, new TarifBOWrapper(tarif, utilisateur)).TarifIdentifiant;
            // The transfer is what puts the new file in the under-study phase that Recherche
            // searches.
            services.MontageDossierDemarreTransfertVersAgenceOneWay(utilisateur, dossier);

            programme.Get<PortefeuilleContext>().DemarreSyntheseTarification(Recherche(programme, dossier.Id).GetTarifIdentifiant(utilisateur));
            var synthese = await Ouvre<Portefeuille02ViewModel>(programme, "Portefeuille02");
            // Signing must be offered for a transferred file that has not yet been signed.
            Assert.True(synthese.Model.ActionsPossibles.SignerElectroniquement.EstActive);
            Assert.True(await new ActionExecutor(synthese).Execute("SignerElectroniquement"));
            programme.AttendEcran<SEModeTunnelEtape2ViewModel>();
            // The signature context must now hold the new file, not file 90001.
            Assert.Equal(dossier.Id, programme.Get<SignatureElectroniqueContext>().TarifIdentifiantEnCours.Id);
        }

        [Fact]
        public async Task LeDevisPartParCourrielAuxAdressesValides()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            contexte.DemarreGestionDevis(new List<TarifIdentifiant> { Recherche(programme, Dossier).GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours) });
            var ecran = await Ouvre<GestionEnvoiDevisViewModel>(programme, "GestionEnvoiDevis");
            // The mail count before sending, read under the store's lock by Envois.
            var envois = Envois(Dossier);

            // A wrong extra address stops the sending.
            ecran.Model.AdresseMailSupplementaire1 = "client@exemple";
            // An address with no dot after the @ stops the sending, so the count stays the same.
            ecran.Envoyer();
            Assert.Equal(envois, Envois(Dossier));

            ecran.Model.AdresseMailSupplementaire1 = "client@exemple.fr";
            ecran.Envoyer();
            // A valid address sends exactly one mail, which adds one to the count.
            Assert.Equal(envois + 1, Envois(Dossier));
            lock (Serveur.Entrepot.Verrou)
            {
                var courriel = Serveur.Entrepot.Dossier(Dossier).EnvoisMail.Last();
                Assert.Contains("client@exemple.fr", courriel.Adresses.Select(a => a.Adresse));
                // The mail body held by the server is the text the screen showed.
                Assert.Equal(ecran.Model.LibelleCorpsMail, courriel.Corps);
            }
        }

        [Fact]
        public async Task LAgenceConfieLeDossierAuGestionnaireChoisi()
        {
            var programme = ConnecteAgence(Serveur);
            var contexte = programme.Get<PortefeuilleContext>();
            var enEtude = programme.Get<IReferentielRepository>().TypePhases.EnEtude;
            var ligne = contexte.RechercheAffaires(CritereRechercheAffaires.RechercheAgence(enEtude, null, null, null, null, null, false, false, null)).Resultat.Single(t => t.IdTarification == Dossier);
            contexte.DemarreModificationDeGestion(new List<TarifIdentifiant> { ligne.GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours) });
            var ecran = await Ouvre<PorteFeuilleModifierGestionViewModel>(programme, "PorteFeuilleModifierGestion");
            // Changing the manager is allowed, but validating it is not until a manager is chosen.
            Assert.True(ecran.PeutModifierGestionnaire);
            Assert.False(ecran.PeutValiderGestionnaire);

            // First is the code stored in the model, Second the label the list shows. Single fails
            // if the label is missing or appears twice.
            ecran.Model.GestionnaireCode = ecran.ListGestionnaires.Single(g => g.Second == "Martin Paul").First;
            Assert.True(ecran.PeutValiderGestionnaire);
            // The change is made on the server, then the screen returns to Portefeuille01, which does not open under
            // Mono (see above).
            var retour = Record.Exception(() => ecran.ValiderGestionnaire());
            // Passes when no exception is raised, or only a TypeLoadException from the return to
            // the list. Any other exception fails, with its text in the message.
            Assert.True(retour == null || retour is TypeLoadException, retour?.ToString());
            lock (Serveur.Entrepot.Verrou)
            {
                // The server now records the chosen manager under his Windows login.
                Assert.Equal(@"DOMAINE\pmartin", Serveur.Entrepot.Dossier(Dossier).Gestionnaire, ignoreCase: true);
            }
        }

        [Fact]
        public async Task UnEvenementAjouteEstEnregistreSurLeDossierEtRejointLHistorique()
        {
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            contexte.DemarreNotificationEvenement(Recherche(programme, Dossier).GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            var ecran = await Ouvre<GestionEvenementsViewModel>(programme, "GestionEvenements");

            // A date in the future can't be added; a past one can.
            var date = DateTime.Now.AddSeconds(-5);
            // Replacing the whole model, rather than only its date, is how the screen is made to
            // re-evaluate PeutAjouterEvenementHisto.
            ecran.Model.NouveauEvenementHisto = new UI.Models.PorteFeuille.NouveauEvenementHistoModel { EvenementCode = "RDV", Date = date.AddDays(2) };
            Assert.False(ecran.Model.PeutAjouterEvenementHisto);
            ecran.Model.NouveauEvenementHisto = new UI.Models.PorteFeuille.NouveauEvenementHistoModel { EvenementCode = "RDV", Date = date };
            Assert.True(ecran.Model.PeutAjouterEvenementHisto);
            ecran.AjouterEvenement();

            lock (Serveur.Entrepot.Verrou)
            {
                Assert.Contains(Serveur.Entrepot.Dossier(Dossier).Evenements, e => e.CodeEvenement == "RDV");
            }
            var ajoute = ecran.Model.EvenementsHisto.First();
            // The summary starts with the date's default text, built from the same value here so
            // that the culture does not matter, then the event's label and its author.
            Assert.Equal(date + " : Rendez-vous client par Jean Dupont", ajoute.Resume);
            // An event just added by its own author can still be deleted.
            Assert.True(ajoute.EstSupprimable);
        }

        [Fact]
        public async Task LeMandatSepa_LIbanDonneLeBicEtLaBanque_LesCoordonneesSontEnregistreesPuisLeMandatSigne()
        {
            const string iban = "FR7630004000011234567890173";
            var programme = Connexion.Connecte(Serveur, "jdupont");
            var contexte = programme.Get<PortefeuilleContext>();
            contexte.DemarreGestionMandat(Recherche(programme, Dossier).GetTarifIdentifiant(programme.Get<ITelefiGlobalContext>().UtilisateurEnCours));
            var ecran = await Ouvre<GestionMandatViewModel>(programme, "GestionMandat");
            Assert.True(ecran.Model.PeutSaisirIBAN);

            // The IBAN brings its BIC, the pair is checked and the bank shown; a BIC of another bank is refused.
            ecran.Model.IBANSaisi = iban;
            // Entering the IBAN fills in the BIC on its own.
            Assert.Equal("BNORFRPPXXX", ecran.Model.CodeBICSaisi);
            Assert.True(ecran.Model.SaisieInformationsBancairesValides);
            Assert.Equal("Lille Centre", ecran.Model.ContractantBanqueNom);
            ecran.Model.CodeBICSaisi = "PSSTFRPPLIL";
            // A BIC that does not match the IBAN makes the bank details invalid and blocks saving.
            Assert.False(ecran.Model.SaisieInformationsBancairesValides);
            Assert.False(ecran.CanEnregistrer);
            ecran.Model.CodeBICSaisi = "BNORFRPPXXX";
            Assert.True(ecran.CanEnregistrer);

            // The details must be saved before the mandate can be signed.
            ecran.Enregistrer();
            Assert.True(ecran.CanSignerMandat);
            var signature = DateTime.Today;
            // The signature date is set before SignerMandat, and the server stores that date on
            // the last mandate.
            ecran.ModifierDateSignature(signature);
            ecran.SignerMandat();
            lock (Serveur.Entrepot.Verrou)
            {
                var dossier = Serveur.Entrepot.Dossier(Dossier);
                Assert.Equal(iban, dossier.Iban);
                Assert.Equal("BNORFRPPXXX", dossier.CodeBic);
                Assert.Equal(signature, dossier.Mandats.Last().DateSignature);
            }
        }

        private int Envois(long id)
        {
            // Counts the file's mails under the store's lock, as every other read of the server's
            // data does.
            lock (Serveur.Entrepot.Verrou)
            {
                return Serveur.Entrepot.Dossier(id).EnvoisMail.Count;
            }
        }
    }
}
