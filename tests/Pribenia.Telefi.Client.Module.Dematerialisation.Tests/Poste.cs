using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Configuration;
using System.Threading.Tasks;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.Tests
{
    /// <summary>
    /// A workstation: the program started as App starts it, a user of the stand-in server logged in, and the files
    /// he saves on the server.
    /// </summary>
    public sealed class Poste
    {
        private Poste(HoteServeurTelefi serveur, Programme programme)
        {
            Serveur = serveur;
            Programme = programme;
        }

        public HoteServeurTelefi Serveur { get; }

        public Programme Programme { get; }

        public Utilisateur Utilisateur => Programme.Get<ITelefiGlobalContext>().UtilisateurEnCours;

        public static Poste Connecte(HoteServeurTelefi serveur, string login)
        {
            Utilisateur compte;
            lock (serveur.Entrepot.Verrou)
            {
                compte = serveur.Entrepot.Utilisateurs.Single(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
            }

            // The program started, the reference data loaded in the background, and the account connected as a
            // successful login leaves it: user, server environment and personalisation in the global context (the
            // login screens are the program's own tests; under Mono their workstation description does not run).
            var programme = new Programme();
            JoindreLeServeur(programme);
            programme.Demarre();
            var initialiseur = programme.Get<BackgroundComponentsInitializer>();
            Programme.Attend(() => initialiseur.IsInitialized);
            var serialiseur = new DataContractSerializer(typeof(Utilisateur));
            using (var flux = new MemoryStream())
            {
                serialiseur.WriteObject(flux, compte);
                flux.Position = 0;
                var contexteGlobal = programme.Get<ITelefiGlobalContext>();
                var serveurMetier = programme.Get<IServiceMetierTelefi>();
                contexteGlobal.DefinitUtilisateurConnecte((Utilisateur)serialiseur.ReadObject(flux));
                contexteGlobal.DefinitEnvironnementServeur(serveurMetier.ApplicationGetEnvironnementServeur());
                contexteGlobal.DefinitUtilisateurPersonnalisation(serveurMetier.AuthentificationGetPersonnalisation(contexteGlobal.UtilisateurEnCours));
            }
            return new Poste(serveur, programme);
        }

        /// <summary>
        /// Mono's WCF finds a client endpoint's contract by scanning the loaded assemblies; a scan fails on the first
        /// assembly whose types it cannot all load (the WPF ones) and remembers it as scanned: the first calls fail
        /// once per such assembly, then the contract is found. They are made here, until the server answers.
        /// </summary>
        private static void JoindreLeServeur(Programme programme)
        {
            for (var essai = 0; ; essai++)
            {
                try
                {
                    programme.Get<IServiceMetierTelefi>().ApplicationGetEnvironnementServeur();
                    return;
                }
                catch (TechnicalException e) when (e.InnerException is ReflectionTypeLoadException && essai < 50)
                {
                }
            }
        }

        public static Task<bool> Action(object viewModel, string action, params object[] parametres)
        {
            return new ActionExecutor(viewModel).Execute(action, parametres);
        }

        /// <summary>A file saved by the user: a borrower (and a co-borrower) with e-mail and mobile, the dealer of the user.</summary>
        public TarifIdentifiant NouveauDossier(bool coContractant = false, bool scrivener = false)
        {
            var tarif = new Tarif
            {
                Contractant = Tiers("Martin", "Paul"),
                CoContractant = coContractant ? Tiers("Martin", "Anne") : null,
                Bien = new Bien(),
                Apporteur = new TiersApporteur { Concession = Utilisateur.Concession },
                IsScrivener = scrivener
            };
            return Programme.Get<IServiceMetierTelefi>().MontageDossierSauvegardeTarification(Utilisateur, new TarifBOWrapper(tarif, Utilisateur)).TarifIdentifiant;
        }

        /// <summary>What the server recorded on the file.</summary>
        public DossierServeur SurLeServeur(TarifIdentifiant dossier)
        {
            lock (Serveur.Entrepot.Verrou)
            {
                return Serveur.Entrepot.Dossier(dossier.Id);
            }
        }

        private static TiersTarification Tiers(string nom, string prenom)
        {
            return new TiersTarification
            {
                Tiers = new TiersParticulier
                {
                    Nom = nom,
                    Prenom = prenom,
                    AdresseEmail = prenom.ToLowerInvariant() + "." + nom.ToLowerInvariant() + "@exemple.fr",
                    ListNumTelephone = new List<NumeroTelephone> { new NumeroTelephone { TypeTel = "MOBI", Numero = "0612345678" } }
                }
            };
        }
    }

    /// <summary>
    /// The stand-in server on 127.0.0.1, at the port of the endpoints of this test project's App.config (its own, so
    /// that the test projects run side by side).
    /// </summary>
    public sealed class ServeurDuPoste : IDisposable
    {
        public ServeurDuPoste()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            Hote = new HoteServeurTelefi(client.Endpoints[0].Address.Port, null);
            Hote.Start();
        }

        public HoteServeurTelefi Hote { get; }

        public void Dispose()
        {
            Hote.Dispose();
        }
    }

    [CollectionDefinition("Poste")]
    public class PosteCollection : ICollectionFixture<ServeurDuPoste>
    {
    }
}
