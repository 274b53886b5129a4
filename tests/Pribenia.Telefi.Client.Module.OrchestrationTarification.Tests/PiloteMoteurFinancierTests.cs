/*
 * Builds credit requests by hand, prices them through a financial-engine pilot assembled without a
 * container, and checks which changes are recorded and which pilots react to them. Each test first
 * makes a referential double from a table of answers, a Castle DynamicProxy interceptor that every
 * referential object of the request is also made from. Pilote wires the calculators and services
 * and sets the static ServiceLocator provider before building the pilot. Credit fills a local
 * request with prices, duration, a monthly periodicity and a one-tranche rate grid, so the
 * expected payments can be recomputed with Annuite.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier;
using Pribenia.Tortetec.Tarification;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Tests
{
    /// <summary>
    /// A credit priced by the financial-engine pilot of the orchestration on the TL3 engine, and the
    /// change rules that decide which pilots react. The referential is a test double answering the
    /// questions these pilots ask (a credit, a duration approach); everything else answers "no".
    /// </summary>
    public class PiloteMoteurFinancierTests
    {
        /// <summary>
        /// Level payment of a loan: capital × i / (1 − (1 + i)^−n); for 10000 at i = 0.005 over 36
        /// periods it gives about 304.22.
        /// </summary>
        private static double Annuite(double capital, double i, int n)
        {
            return capital * i / (1 - Math.Pow(1 + i, -n));
        }

        [Fact]
        public void UnCreditEstTarifeParLeMoteurFinancier_LEcheanceEstLAnnuiteDuCapitalFinance()
        {
            // Only these two members answer true; every other question the pilot asks of the
            // referential gets false, zero or null.
            var referentiel = Referentiel.Creer(new Dictionary<string, object>
            {
                { "ITypeApprocheFinancementContainer.EstUneApprocheDuree", true },
                { "IProduitFinancierContainer.EstCredit", true }
            });
            var pilote = Pilote(referentiel);
            // The financed capital is price less down payment, 12000 − 2000 = 10000, which is why
            // the expected payments use 10000.
            var demande = Credit(referentiel, prixTTC: 12000, apportTTC: 2000, duree: 36, taux: 6.0);

            // The entered price is reported as changed, as the property changers do.
            var result = new PropertyChangerResult();
            // Records only the path of the change, without writing a value, so the price set by
            // Credit stays as it is.
            result.AddPropertyChange(d => d.Bien.MontantPrixAchatTTC);
            var tarifie = false;
            // Subscribed before ModifierTarification so that a pricing raised during the call is
            // seen.
            pilote.TarificationChanged += (s, e) => tarifie = true;
            pilote.ModifierTarification(demande, result);

            Assert.True(tarifie);
            Assert.False(demande.MetaDonneesValidation.ContientErreurMoteurFinancier);
            Assert.Equal(36, demande.Tarif.Duree);
            // 6 % a year over 12 months gives i = 0.005; 36 periods give about 304.22, rounded to
            // cents and compared to two decimals.
            Assert.Equal(Math.Round(Annuite(10000, 0.06 / 12, 36), 2), demande.Tarif.Paliers[0].Montant, 2);

            // Changing the duration re-prices the same capital over 48 months.
            result = new PropertyChangerResult();
            // 48 differs from the current 36, so the value is written on the request and the
            // change is recorded for the pilot.
            result.ChangePropertyWithNotificationIfNecessary(d => d.DureeSouhaitee, demande, 48);
            pilote.ModifierTarification(demande, result);

            Assert.Equal(48, demande.Tarif.Duree);
            // The same 10000 at 0.005 over 48 periods gives about 234.85.
            Assert.Equal(Math.Round(Annuite(10000, 0.06 / 12, 48), 2), demande.Tarif.Paliers[0].Montant, 2);
        }

        [Fact]
        public void LesFraisDeDossierDeLaPolitiqueRemplissentLeTableauDeLAppelantMemeVide()
        {
            var referentiel = Referentiel.Creer(new Dictionary<string, object>
            {
                { "ITypeApprocheFinancementContainer.EstUneApprocheDuree", true },
                { "IProduitFinancierContainer.EstCredit", true }
            });
            // The returned pilot is dropped; the call is kept for its side effect, which sets the
            // static ServiceLocator provider to these services.
            Pilote(referentiel);
            var demande = Credit(referentiel, prixTTC: 12000, apportTTC: 2000, duree: 36, taux: 6.0);
            // A price policy with one file fee: rate 1 and flat amount 150.
            demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours = new PolitiquePrix
            {
                ListPolitiquePrixFraisDossier = new List<PolitiquePrixFraisDossier>
                {
                    new PolitiquePrixFraisDossier { FraisDossier = new FraisDossier { TauxFrais = 1, MontantForfaitaire = 150 } }
                }
            };

            // The policy's one fee reaches the caller's array, though it held no slot for it.
            var frais = new TL3FraisDossier[0];
            // Passed by ref so that Synchronise can hand back a different array; the assertion
            // reads the array it left in the variable.
            ExtensionsSynchronise.Synchronise(ref frais, demande);

            Assert.Equal(150, Assert.Single(frais).MtForfaitaire);
        }

        [Fact]
        public void UnChangementSansEffetNestPasNote_EtLesPilotesLisentLeCheminChange()
        {
            // With an empty answer table, every member of the referential and of its objects
            // answers false, zero, null or another double.
            var referentiel = Referentiel.Creer(new Dictionary<string, object>());
            var demande = Credit(referentiel, prixTTC: 12000, apportTTC: 2000, duree: 36, taux: 6.0);
            var result = new PropertyChangerResult();

            // Same value: nothing changes, nothing is reported.
            Assert.False(result.ChangePropertyWithNotificationIfNecessary(d => d.DureeSouhaitee, demande, 36));
            // Besides returning false, the unchanged call leaves no entry in the result.
            Assert.False(result.ContientProprieteChangee);

            // A new value is written on the request and reported under its path, whatever the lambda.
            Assert.True(result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantApportTTC, demande, 3000d));
            Assert.Equal(3000d, demande.Tarif.MontantApportTTC);
            // The lookup compares member paths, so a lambda with another parameter name and
            // declared type still matches.
            Assert.True(result.ContainsPropertyChange((IDemande autre) => autre.Tarif.MontantApportTTC));
            // A sibling path under Tarif is not matched: only the exact path counts.
            Assert.False(result.ContainsPropertyChange(d => d.Tarif.MontantApportHT));

            // Without a value a property goes back to its default (null for a nullable amount).
            Assert.True(result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantApportTTC, demande));
            // Called without a value, the method writes the property type's default, which for
            // this nullable amount is null.
            Assert.Null(demande.Tarif.MontantApportTTC);

            // The engine pilot reacts to the purchase price, not to a seller comment.
            var validateur = new MoteurFinancierValidateur(referentiel);
            var commentaire = new PropertyChangerResult();
            commentaire.AddPropertyChange(d => d.Tarif.CommentairesVendeur);
            // A result holding only the seller-comment path does not call for the engine pilot.
            Assert.False(validateur.DoitManipulerMoteurFinancierTarification(commentaire));
            // This result holds only the down-payment path, recorded by the two writes above; the
            // first call with an unchanged duration recorded nothing.
            Assert.True(validateur.DoitManipulerMoteurFinancierTarification(result));
        }

        /// <summary>
        /// Builds a request where HT equals TTC, so no tax separates the two amounts. Its
        /// referential objects come from an empty answer table and answer false, zero or null; the
        /// periodicity answers code 12, one month per period and 12 periods a year, and the grid
        /// holds one tranche carrying the given rate.
        /// </summary>
        private static DemandeLocal Credit(IReferentielRepository referentiel, double prixTTC, double apportTTC, int duree, double taux)
        {
            var demande = new DemandeLocal(referentiel, new DateFixe()) { Utilisateur = new Utilisateur() };
            demande.Bien.MontantPrixAchatTTC = prixTTC;
            demande.Bien.MontantPrixAchatHT = prixTTC;
            demande.Tarif.MontantApportTTC = apportTTC;
            demande.Tarif.MontantApportHT = apportTTC;
            demande.DureeSouhaitee = duree;
            var aucun = new Dictionary<string, object>();
            demande.TypeApprocheFinancement = Referentiel.Creer<ITypeApprocheFinancement>(aucun);
            demande.Tarif.ProduitFinancier = Referentiel.Creer<IProduitFinancier>(aucun);
            demande.Tarif.ProduitCommercial = Referentiel.Creer<IProduitCommercial>(aucun);
            demande.Tarif.StructureFinanciere = Referentiel.Creer<IStructureFinanciere>(aucun);
            demande.Tarif.TypeFinancement = Referentiel.Creer<ITypeFinancement>(aucun);
            demande.MetaDonneesPolitiquePrix.Periodicite = Referentiel.Creer<IPeriodicite>(new Dictionary<string, object>
            {
                { "IRefObject`3.Code", 12 }, { "IPeriodicite.NombreMoisDansPeriode", 1 }, { "IPeriodicite.NombrePeriodePourFaireUneAnnee", 12 }
            });
            demande.MetaDonneesPolitiquePrix.GrilleDeTaux = new List<ITrancheGrilleTaux> { new TrancheGrilleTaux(12, 84, taux) };
            demande.MetaDonneesPolitiquePrix.TauxUsure = 20;
            demande.MetaDonneesPolitiquePrix.FraisDossier = new FraisDossier();
            return demande;
        }

        /// <summary>
        /// Assembles the pilot by hand from the same referential, rounder, tax calculator and
        /// engine service that its financing and tier services share.
        /// </summary>
        private static PiloteMoteurFinancier Pilote(IReferentielRepository referentiel)
        {
            var arrondisseur = new Arrondisseur();
            var taxe = new TaxeCalculateur(referentiel, arrondisseur);
            var taux = new TauxCalculateur();
            var logs = new CommonLoggerFactory();
            var moteur = new MoteurTarificationService(referentiel);
            var financement = new FinancementService(referentiel, logs, moteur, taxe);
            var services = new Dictionary<Type, object>
            {
                { typeof(IReferentielRepository), referentiel }, { typeof(Arrondisseur), arrondisseur },
                { typeof(TaxeCalculateur), taxe }, { typeof(TauxCalculateur), taux }
            };
            // The provider is static and global, so each call replaces the one set by an earlier
            // test; only these four types can be resolved through it.
            ServiceLocator.SetLocatorProvider(() => new Localisateur(services));
            return new PiloteMoteurFinancier(referentiel, taxe, arrondisseur, moteur, logs, new MoteurFinancierValidateur(referentiel), financement,
                                             new PalierService(referentiel, logs, moteur, taxe, taux, financement));
        }

        /// <summary>
        /// A fixed clock, so the request's dates do not change from one run to the next.
        /// </summary>
        private class DateFixe : IApplicationDateTime
        {
            public DateTime Now => new DateTime(2026, 12, 1, 10, 0, 0);

            public DateTime Today => Now.Date;
        }

        /// <summary>
        /// Locator over a fixed type table: keys are ignored, and an unregistered type throws
        /// KeyNotFoundException from the dictionary lookup.
        /// </summary>
        private class Localisateur : IServiceLocator
        {
            private readonly Dictionary<Type, object> Services;

            public Localisateur(Dictionary<Type, object> services) { Services = services; }

            public TService GetInstance<TService>() { return (TService)GetInstance(typeof(TService)); }

            public TService GetInstance<TService>(string key) { return GetInstance<TService>(); }

            public object GetInstance(Type serviceType) { return Services[serviceType]; }

            public object GetInstance(Type serviceType, string key) { return GetInstance(serviceType); }

            /// <summary>
            /// Returns each registered instance assignable to the type, so the interface and class
            /// keys can both yield the same object.
            /// </summary>
            public IEnumerable<TService> GetAllInstances<TService>() { return Services.Values.OfType<TService>(); }

            public IEnumerable<object> GetAllInstances(Type serviceType) { return Services.Values.Where(serviceType.IsInstanceOfType); }

            public void Release(object instance) { }
        }

        /// <summary>
        /// Referential double: each member named "Interface.Member" in the answers returns that value;
        /// any other member answers false, zero or null, and an interface-typed member answers another
        /// double of the same kind (the same one on each call).
        /// </summary>
        private class Referentiel : IInterceptor
        {
            /// <summary>
            /// Shared by every double; the generator caches the proxy types it builds, so making
            /// many doubles does not build a new type each time.
            /// </summary>
            private static readonly ProxyGenerator Generateur = new ProxyGenerator();
            private readonly Dictionary<string, object> Reponses;
            /// <summary>
            /// Children are kept per double, so a member asked twice with the same arguments
            /// returns the same object, not a new one.
            /// </summary>
            private readonly ConcurrentDictionary<string, object> Enfants = new ConcurrentDictionary<string, object>();

            private Referentiel(Dictionary<string, object> reponses) { Reponses = reponses; }

            public static IReferentielRepository Creer(Dictionary<string, object> reponses)
            {
                return Creer<IReferentielRepository>(reponses);
            }

            public static T Creer<T>(Dictionary<string, object> reponses) where T : class
            {
                return (T)Creer(typeof(T), reponses);
            }

            private static object Creer(Type type, Dictionary<string, object> reponses)
            {
                return Generateur.CreateInterfaceProxyWithoutTarget(type, new Referentiel(reponses));
            }

            public void Intercept(IInvocation invocation)
            {
                var methode = invocation.Method;
                // A property getter such as get_Code on IRefObject`3 becomes the key
                // "IRefObject`3.Code", the form used in the answer tables.
                var nom = methode.Name.StartsWith("get_") ? methode.Name.Substring(4) : methode.Name;
                var cle = methode.DeclaringType.Name + "." + nom;
                object reponse;
                // An answer from the table wins over every default below, whatever the member's
                // return type.
                if (Reponses.TryGetValue(cle, out reponse))
                {
                    invocation.ReturnValue = reponse;
                    return;
                }
                var type = methode.ReturnType;
                if (type == typeof(void))
                {
                    return;
                }
                // Generic interfaces such as IEnumerable<T> are left out and fall through to the
                // null below.
                if (type.IsInterface && !type.IsGenericType)
                {
                    // The key adds the arguments' text, so the same member asked with other
                    // arguments gets a distinct child; each child gets the same answer table.
                    invocation.ReturnValue = Enfants.GetOrAdd(cle + "(" + string.Join(",", invocation.Arguments.Select(a => a?.ToString())) + ")",
                                                              k => Creer(type, Reponses));
                    return;
                }
                // Value types get their default (false, 0), reference types null.
                invocation.ReturnValue = type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
