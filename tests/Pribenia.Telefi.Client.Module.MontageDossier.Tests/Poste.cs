/*
 * Builds an isolated Windsor container for the file-building module's components, backed by test
 * doubles made with Faux.De for the business server, the reference repository and its parameters,
 * the module logger, the clock and the pricing orchestrator. The constructor creates the doubles
 * first and fills in the DemandeLocal's client. It then registers the doubles as fixed instances
 * and adds the discovery facility last. Tests resolve components from Conteneur, read the calls
 * recorded on the doubles through the Faux handles, and get the logged error lines through
 * Erreurs. Dispose releases the container and what it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.Windsor;
using Common.Logging;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>
    /// A workstation of the file-building module: the components of the parts in the test's folder, found and
    /// registered by the program's discovery facility (with the collection resolver of the program's container),
    /// over doubles of the business server, the reference data, the pricing orchestration and the business logger
    /// (the business services part, 025, and the program, 006, are not joined yet). The file is a DemandeLocal of
    /// the orchestration for a private client living in Lyon.
    /// </summary>
    public sealed class Poste : IDisposable
    {
        /// <summary>
        /// Public so tests can resolve the discovered components from it; Dispose releases it.
        /// </summary>
        public readonly WindsorContainer Conteneur = new WindsorContainer();
        public readonly IServiceMetierTelefi Serveur;
        /// <summary>
        /// Handles that Faux.De returns through its out parameter for the server and parameter
        /// doubles; they hold the calls made on those doubles, as Journal does for Erreurs.
        /// </summary>
        public readonly Faux FauxServeur;
        public readonly Faux FauxParametres;
        public readonly Faux Journal;
        public readonly IReferentielRepository Referentiel;
        /// <summary>
        /// get_Now always returns the same instant, so anything the module works out from the
        /// current date comes out the same on every run.
        /// </summary>
        public readonly IApplicationDateTime Date = Faux.De<IApplicationDateTime>(("get_Now", i => new DateTime(2026, 12, 1, 10, 0, 0)));
        public readonly DemandeLocal Demande;

        public Poste()
        {
            // Its code is "FR", the only code the EstFrance handler below accepts, so both of the
            // client's address countries count as France.
            var france = Faux.De<IPays>(("get_Code", i => "FR"));
            // One handler shared by every ContainsCode below: any code the file carries is
            // accepted as known by the contractant type, civility and country containers.
            var connu = new Func<Castle.DynamicProxy.IInvocation, object>(i => true);
            var parametres = Faux.De<IParametreContainer>(out FauxParametres);
            // Each getter runs its lambda on every call, so every read of a container property
            // returns a new double. EstParticulier is true only for "PART" and EstContractant only
            // for role "CLI", which matches the client's type and the role that get_Contractant
            // returns.
            Referentiel = Faux.De<IReferentielRepository>(
                ("get_TypesContractant", i => Faux.De<ITypeContractantContainer>(("ContainsCode", connu))),
                ("get_Civilites", i => Faux.De<ICiviliteContainer>(("ContainsCode", connu))),
                ("get_Pays", i => Faux.De<IPaysContainer>(("ContainsCode", connu), ("EstFrance", p => ((IPays)p.Arguments[0])?.Code == "FR"))),
                ("get_TypesTiers", i => Faux.De<ITypeTiersContainer>(("EstParticulier", t => (string)t.Arguments[0] == "PART"))),
                ("get_RolesTiers", i => Faux.De<IRoleTiersContainer>(("EstContractant", r => ((IRoleTiers)r.Arguments[0])?.Code == "CLI"),
                                                                     ("get_Contractant", r => Faux.De<IRoleTiers>(("get_Code", c => "CLI"))))),
                ("get_TypesEngagementRepriseRepository", i => Faux.De<ITypeEngagementRepriseRepository>()),
                ("get_ParametreContainer", i => parametres));
            // The logger handed to the module through IServiceLoggerMetier; Journal records its
            // calls, which Erreurs filters.
            var journal = Faux.De<ILog>(out Journal);
            Serveur = Faux.De<IServiceMetierTelefi>(out FauxServeur);

            // The file is built over the same reference and clock doubles that the container hands
            // to the components, so both see the same data and the same time.
            Demande = new DemandeLocal(Referentiel, Date) { Utilisateur = new Utilisateur { Login = "cmartin" } };
            var client = Demande.Contractant;
            // Code and CodeTypeTiers are both "PART", so EstParticulier in the reference double
            // says yes for this client.
            client.TypeContractant = Faux.De<ITypeContractant>(("get_Code", i => "PART"), ("get_CodeTypeTiers", i => "PART"));
            client.Civilite = Faux.De<ICivilite>(("get_Code", i => "M"));
            client.Prenom = "Claire";
            client.AdresseEmail = "claire.martin@exemple.fr";
            client.TelPortable = "0612345678";
            client.Adresse.Adresse1 = "3 rue des Lilas";
            client.Adresse.CodePostalSaisi = "69003";
            client.Adresse.VilleSaisie = "Lyon";
            client.Adresse.Pays = france;
            client.Adresse.PaysResidenceFiscale = france;

            // Lets a component that depends on a collection of a service resolve with an empty
            // collection when nothing implements that service, instead of failing.
            Conteneur.Kernel.Resolver.AddSubResolver(new CollectionResolver(Conteneur.Kernel, allowEmptyCollections: true));
            // Registered as instances, so every resolve returns these same objects. The context
            // always reports connected mode. GetDemande returns this file, and GetTarifBO wraps a
            // new Tarif that carries the file's tarification id as read at call time.
            Conteneur.Register(
                Component.For<IServiceMetierTelefi>().Instance(Serveur),
                Component.For<IReferentielRepository>().Instance(Referentiel),
                Component.For<IServiceLoggerMetier>().Instance(Faux.De<IServiceLoggerMetier>(("get_LoggerMontageDossier", i => journal))),
                Component.For<ITelefiGlobalContext>().Instance(Faux.De<ITelefiGlobalContext>(("get_EstEnModeConnecteAuServiceMetierTelefi", i => true))),
                Component.For<IApplicationDateTime>().Instance(Date),
                Component.For<IOrchestrateurTarification>().Instance(Faux.De<IOrchestrateurTarification>(
                    ("GetDemande", i => Demande),
                    ("GetTarifBO", i => new TarifBOWrapper(new Tarif { IdTarification = Demande.Tarif.Identifiants.Id }, Demande.Utilisateur)))),
                Component.For<IGestionnaireRechercheBien>().Instance(Faux.De<IGestionnaireRechercheBien>()));
            // Added after the instances are registered, so the discovered components can be built
            // over the doubles above.
            Conteneur.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
        }

        /// <summary>The lines the business logger of the module received, in order.</summary>
        public IEnumerable<string> Erreurs => Journal.Appels.Where(a => a.Key == "ErrorFormat" || a.Key == "Error")
                                                     .Select(a => a.Key == "Error" ? (string)a.Value[0] : string.Format((string)a.Value[0], (object[])a.Value[1]));

        /// <summary>
        /// Disposing the container also releases the components it created and tracks.
        /// </summary>
        public void Dispose()
        {
            Conteneur.Dispose();
        }
    }
}
