/*
 * Tests the business service client against a server hosted in the test process, each test on a
 * workstation built by Poste over its own local store file. They check that reference data loaded
 * while connected is served from the local copy after a disconnected restart, that a business
 * fault, a communication failure and disconnected calls surface as distinct errors and move the
 * context between modes, that the credentials sent follow the user's external or internal mode,
 * and that quotes saved locally while disconnected stay in the store when the reconnection replay
 * cannot reach a server.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Module.ServicesMetier.Services;
using Xunit;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Tests
{
    /// <summary>
    /// xUnit builds one instance per test, so each test gets a fresh local store file from the
    /// field initializer and loses it in Dispose; no test reads data another one stored.
    /// </summary>
    public sealed class ServiceMetierTelefiTests : IDisposable
    {
        private readonly string FichierLocal = Poste.NouveauFichierLocal();

        public void Dispose()
        {
            // Removes the whole temporary folder made by NouveauFichierLocal, not only the file.
            Poste.SupprimeFichierLocal(FichierLocal);
        }

        /// <summary>
        /// Samples each reference list: energies, financial products, trade-in commitment types,
        /// agencies and campaign descriptions. The same checks run after the connected and the
        /// disconnected start, so passing both shows the local copy holds the server's values.
        /// </summary>
        private static void VerifieReferentiel(ReferentielRepository referentiel)
        {
            Assert.True(referentiel.IsInitialized);
            Assert.Equal("Essence", referentiel.Energies.Essence.Libelle);
            Assert.Equal("Gazole", referentiel.Energies.Gazole.Libelle);
            Assert.Equal("Location longue durée", referentiel.ProduitFinancierContainer.LocationLongueDuree.Libelle);
            Assert.NotNull(referentiel.TypesEngagementRepriseRepository.RepriseConcessionnaire);
            Assert.True(referentiel.TypesEngagementRepriseRepository.EstAvecReprise("REPS"));
            Assert.Equal("Agence Nord", referentiel.Agences.Get("A01").Libelle);
            Assert.Equal("Taux promotionnel", referentiel.DescriptifsCampagne.Get("DC1").Libelle);
        }

        [Fact]
        public void LeReferentielChargeDuServeurAuDemarrageEstServiDeLaCopieLocaleEnModeDeconnecte()
        {
            // The server is disposed before the second workstation is built, so that second start
            // has only the local store written by the first.
            using (var serveur = Poste.DemarreServeur())
            using (var poste = new Poste(FichierLocal))
            {
                // The mode is set before Demarre so the start-up task and background
                // initialisation run in it.
                poste.Get<ITelefiGlobalContext>().PasseEnModeConnecte();
                poste.Demarre();
                VerifieReferentiel((ReferentielRepository)poste.Get<IReferentielRepository>());
            }

            // Server stopped; the program starts again, disconnected, on the same local store.
            using (var poste = new Poste(FichierLocal))
            {
                poste.Get<ITelefiGlobalContext>().PasseEnModeDeconnecte();
                poste.Demarre();
                VerifieReferentiel((ReferentielRepository)poste.Get<IReferentielRepository>());
            }
        }

        [Fact]
        public void FauteMetierPuisPanneDeCommunicationPuisAppelDeconnecteSansCopieLocale()
        {
            // The workstation outlives the server, which stops at the end of the inner using
            // block; the next call then fails on communication.
            using (var poste = new Poste(FichierLocal))
            {
                var contexte = poste.Get<ITelefiGlobalContext>();
                var service = poste.Get<IServiceMetierTelefi>();
                contexte.PasseEnModeConnecte();
                var utilisateur = new Utilisateur { Login = "jdupont", MotDePasse = "Secret123", IsExterne = true };

                using (Poste.DemarreServeur())
                {
                    // A business fault (wrong answer to the security question) reaches the caller as the
                    // project's business error, with the server's code; the application stays connected.
                    var metier = Assert.Throws<BusinessException>(() => service.AuthentificationResetMotDePasse("jdupont", "Paris"));
                    // The code is the server's own fault code, carried through unchanged to the
                    // client's exception.
                    Assert.Equal("OPV_0337_1", metier.Code);
                    Assert.True(contexte.EstEnModeConnecteAuServiceMetierTelefi);
                }

                // Server gone: a communication failure, and the application switches to disconnected mode.
                Assert.Throws<TechnicalException>(() => service.AuthentificationGetQuestion("jdupont"));
                // The failed call itself switched the mode, with no call to PasseEnModeDeconnecte.
                Assert.True(contexte.EstEnModeDeconnecteAuServiceMetierTelefi);

                // Disconnected: a remote-only call is refused, a call with a local copy finds nothing stored.
                Assert.Equal("ERREUR_APPEL_METHODE_SERVICE_INTERDIT",
                             Assert.Throws<BusinessException>(() => service.AuthentificationGetQuestion("jdupont")).Code);
                // The store file is new, so this call, which can be answered locally, finds no
                // stored messages.
                Assert.Equal("ERREUR_APPEL_METHODE_SERVICE_IMPOSSIBLE_SANS_DONNEE_LOCALE",
                             Assert.Throws<BusinessException>(() => service.AccueilFindAllMessageMarketing(utilisateur)).Code);
            }
        }

        [Fact]
        public void LesIdentifiantsEnvoyesSuiventLeModeExterneOuInterne()
        {
            using (Poste.DemarreServeur())
            using (var poste = new Poste(FichierLocal))
            {
                var contexte = poste.Get<ITelefiGlobalContext>();
                var service = poste.Get<IServiceMetierTelefi>();
                contexte.PasseEnModeConnecte();

                // External: login and password.
                var externe = new Utilisateur { Login = "jdupont", MotDePasse = "Secret123", IsExterne = true };
                // The partial name "Dur" matches exactly one agent.
                Assert.Equal("Durand", Assert.Single(service.AccueilFindAgentSG(externe, "Dur", null)).Nom);
                externe.MotDePasse = "Faux";
                // The same user object with a wrong password gets the server's fault code, so the
                // password really is sent in external mode.
                Assert.Equal("OPV_0332_1", Assert.Throws<BusinessException>(() => service.AccueilFindAgentSG(externe, "Dur", null)).Code);

                // Internal, on the internal endpoint: the Windows login, the user's own where the account may be
                // chosen (RECETTE), else the Windows session's, unknown to the server.
                service.UtiliseEndpointInterne();
                // The same DroitProfil instance sits in the user's profile, so setting Actif to
                // false below withdraws the right without rebuilding the user.
                var choixCompte = new DroitProfil { Droit = new Droit { Code = "FOPV_CHOIXCOMPTE" }, Actif = true };
                var interne = new Utilisateur { Login = @"DOMAINE\pmartin", IsExterne = false, Profil = new Profil { ListDroits = new List<DroitProfil> { choixCompte } } };
                contexte.DefinitEnvironnementServeur("RECETTE");
                contexte.DefinitUtilisateurConnecte(interne);
                Assert.Single(service.AccueilFindAgentSG(interne, "Dur", null));
                choixCompte.Actif = false;
                // The session's login is unknown to the server, which answers with code CA.
                Assert.Equal("CA", Assert.Throws<BusinessException>(() => service.AccueilFindAgentSG(interne, "Dur", null)).Code);
            }
        }

        [Fact]
        public void UnTarifLocalQueLaReconnexionNePeutEnvoyerResteEnLocal()
        {
            using (var poste = new Poste(FichierLocal))
            {
                var contexte = poste.Get<ITelefiGlobalContext>();
                var service = (ServiceMetierTelefi)poste.Get<IServiceMetierTelefi>();
                var persister = poste.Get<LocalPersister>();
                var utilisateur = new Utilisateur { Login = "jdupont", MotDePasse = "Secret123", IsExterne = true };
                // The key comes from the service's own method with the login filter, so the test
                // reads the same entry the save writes.
                var cle = service.GetStoreKey<TarificationRepositoryLocal>(null, "Login:'" + utilisateur.Login + "'");

                // Disconnected: the quote is kept in the user's local store.
                contexte.PasseEnModeDeconnecte();
                // A disconnected save returns null; the read-back gives the entry's write time
                // used as the baseline below.
                Assert.Null(service.MontageDossierSauvegardeTarification(utilisateur, new TarifBOWrapper(new Tarif(), utilisateur)));
                Assert.True(persister.TryRetrieveLocallyWithExpiration(cle, out TarificationRepositoryLocalNew depot, out DateTime ecrit));

                // Connected again, server unreachable: the login's replay can't send it, and it stays in the store.
                contexte.PasseEnModeConnecte();
                contexte.DefinitUtilisateurConnecte(utilisateur);
                var reecrit = ecrit;
                // The replay finishes later, so the test polls until the entry's write time passes
                // the baseline; the rewritten store still holds its one quote, so nothing was sent
                // and dropped.
                Assert.True(SpinWait.SpinUntil(() => persister.TryRetrieveLocallyWithExpiration(cle, out depot, out reecrit) && reecrit > ecrit, TimeSpan.FromSeconds(60)));
                Assert.Single(depot.GetTarifs());
            }
        }

        [Fact]
        public void UnTarifSauveEnLocalPendantLaRepriseResteEnLocal()
        {
            using (var poste = new Poste(FichierLocal))
            {
                var contexte = poste.Get<ITelefiGlobalContext>();
                var service = (ServiceMetierTelefi)poste.Get<IServiceMetierTelefi>();
                var persister = poste.Get<LocalPersister>();
                var utilisateur = new Utilisateur { Login = "jdupont", MotDePasse = "Secret123", IsExterne = true };
                var cle = service.GetStoreKey<TarificationRepositoryLocal>(null, "Login:'" + utilisateur.Login + "'");
                contexte.PasseEnModeDeconnecte();
                service.MontageDossierSauvegardeTarification(utilisateur, new TarifBOWrapper(new Tarif(), utilisateur));

                // Connected again, server unreachable: the login's replay fails to send the quote (the application
                // goes disconnected) and, before it ends, the user saves another quote locally.
                contexte.PasseEnModeConnecte();
                // MaxValue until the handler runs, so the wait below can't succeed before the
                // second save has been recorded.
                var ajoute = DateTime.MaxValue;
                // Runs when the failed replay switches the mode, while the replay is still in
                // progress; the save inside it adds a second quote and ajoute records its write
                // time.
                contexte.ConnectionModeChanged += (s, e) =>
                {
                    service.MontageDossierSauvegardeTarification(utilisateur, new TarifBOWrapper(new Tarif(), utilisateur));
                    persister.TryRetrieveLocallyWithExpiration(cle, out TarificationRepositoryLocalNew _, out ajoute);
                };
                contexte.DefinitUtilisateurConnecte(utilisateur);
                TarificationRepositoryLocalNew depot = null;
                var reecrit = DateTime.MinValue;
                // Waits for a write later than the second save, that is, the replay's final write
                // of the store.
                Assert.True(SpinWait.SpinUntil(() => persister.TryRetrieveLocallyWithExpiration(cle, out depot, out reecrit) && reecrit > ajoute, TimeSpan.FromSeconds(60)));
                // Both quotes remain after that final write: the one the replay could not send and
                // the one saved during it.
                Assert.Equal(2, depot.Count);
            }
        }
    }
}
