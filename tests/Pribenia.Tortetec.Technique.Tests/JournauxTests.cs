/*
 * Tests write entries through the exception log, the activity log and the performance monitor,
 * then read them back from both the file provider and the database provider over a shared time
 * window. Each test tags what it writes with a fresh GUID marker, so it finds only its own rows
 * among whatever the shared logs already hold. The static constructor creates the log folders
 * before any test writes. A reflection helper reaches the database performance provider, and one
 * test checks that many threads measuring at once each keep their own nesting of measures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Pribenia.Tortetec.Technique.Configuration;
using Pribenia.Tortetec.Technique.Log;
using Pribenia.Tortetec.Technique.Log.ActivityLogProviders;
using Pribenia.Tortetec.Technique.Log.ExceptionLogProviders;
using Xunit;
using LuPerformance = Pribenia.Tortetec.Technique.Log.ReadItems.PerformanceLogItem;

namespace Pribenia.Tortetec.Technique.Tests
{
    /// <summary>
    /// The three logs of App.config write through their file provider (read back by the log's own Read) and
    /// their database provider (PostgreSQL on 127.0.0.1, started by .ci/postgres.sh, read back by the provider).
    /// </summary>
    public class JournauxTests
    {
        /// <summary>
        /// Midnight yesterday to a day after type initialisation, so entries written during the run
        /// fall inside the window even if the run crosses midnight.
        /// </summary>
        private static readonly DateTime Debut = DateTime.Today.AddDays(-1);
        private static readonly DateTime Fin = DateTime.Now.AddDays(1);

        static JournauxTests()
        {
            // The file exception and performance providers write into their folder without creating it.
            Directory.CreateDirectory("logs/exceptions");
            Directory.CreateDirectory("logs/performance");
        }

        [Fact]
        public void ExceptionLog_ecrit_par_fichier_et_base_puis_relit()
        {
            // Format "N" gives 32 hex digits without dashes, a substring no other entry will
            // contain, so Contains finds only this test's rows.
            string marque = Guid.NewGuid().ToString("N");
            // The angle brackets, double quotes and ampersand check the round trip through the
            // file; the database keeps the message exactly (asserted further down), while the file
            // changes the quotes.
            string message = "Échec <" + marque + "> du \"calcul\" & reprise";

            // The last two arguments come back as LoginUser and IdApplicatif.
            ExceptionLog.Write(Criticity.MEDIUM, 4242, message, "Tarif.cs", "pile d'appel", "jdupont", "TELEFI");

            var fichier = ExceptionLog.Read(Debut, Fin).Single(i => i.Message.Contains(marque));
            // The file keeps double quotes as apostrophes; everything else comes back as written.
            Assert.Equal(message.Replace('"', '\''), fichier.Message);
            Assert.Equal(4242, fichier.ErrorCode);
            Assert.Equal(Criticity.MEDIUM, fichier.Criticity);
            Assert.Equal("Tarif.cs", fichier.Source);
            Assert.Equal("pile d'appel", fichier.Stacktrace);
            Assert.Equal("jdupont", fichier.LoginUser);
            Assert.Equal("TELEFI", fichier.IdApplicatif);
            // AppName and Version are not among Write's arguments; the expected values come from
            // the test configuration.
            Assert.Equal("TelefiTests", fichier.AppName);
            Assert.Equal("1.0", fichier.Version);

            // Built directly on the "Base" provider entry, so Read queries the database rather
            // than the file.
            var provider = new DataBaseExceptionLogProvider { ProviderItem = Config.Settings.ExceptionLog.Providers["Base"] };
            var enBase = provider.Read(Debut, Fin).Single(i => i.Message.Contains(marque));
            Assert.Equal(message, enBase.Message);
            Assert.Equal(4242, enBase.ErrorCode);
            Assert.Equal(Criticity.MEDIUM, enBase.Criticity);
            Assert.Equal("pile d'appel", enBase.Stacktrace);
            Assert.Equal("jdupont", enBase.LoginUser);
            // HostName is not passed either; it must match the machine running the test.
            Assert.Equal(Environment.MachineName, enBase.HostName);
        }

        [Fact]
        public void ActivityLog_ecrit_jusqu_au_niveau_configure_par_fichier_et_base()
        {
            string marque = Guid.NewGuid().ToString("N");

            ActivityLog.Write(TraceSwitch.INFO, "jdupont", "Tarifer " + marque, "dossier 12", "TELEFI");
            // VERBOSE is above the configured INFO switch: written nowhere.
            ActivityLog.Write(TraceSwitch.VERBOSE, "jdupont", "Detail " + marque, "dossier 12", "TELEFI");

            // Filtering on the marker and then requiring a single item proves the VERBOSE line,
            // which carries the same marker, was not written.
            var fichier = ActivityLog.Read(Debut, Fin).Where(i => i.Action.Contains(marque)).ToList();
            var lu = Assert.Single(fichier);
            Assert.Equal("Tarifer " + marque, lu.Action);
            Assert.Equal("jdupont", lu.Clientid);
            Assert.Equal("dossier 12", lu.Description);
            Assert.Equal("TELEFI", lu.IdApplicatif);

            var provider = new DataBaseActivityLogProvider { ProviderItem = Config.Settings.ActivityLog.Providers["Base"] };
            // The same single-item check, against the database.
            var enBase = Assert.Single(provider.Read(Debut, Fin), i => i.Action.Contains(marque));
            Assert.Equal("jdupont", enBase.Clientid);
            Assert.Equal("dossier 12", enBase.Description);
            Assert.Equal("TELEFI", enBase.IdApplicatif);
        }

        [Fact]
        public void PerformanceMonitor_enregistre_l_arbre_des_mesures_par_fichier_et_base()
        {
            string marque = Guid.NewGuid().ToString("N");

            // Two children opened and closed inside the root give a tree of one root with two
            // children.
            using (PerformanceMonitor.Monitor("Tarification " + marque))
            {
                using (PerformanceMonitor.Monitor("Echeancier " + marque))
                {
                }
                using (PerformanceMonitor.Monitor("Frais " + marque))
                {
                }
            }

            // File provider, through the monitor.
            var racine = Assert.Single(PerformanceMonitor.Read(Debut, Fin), i => i.Message.Contains(marque));
            Assert.Equal("Tarification " + marque, racine.Message);
            // The file read is expected to return children in writing order; the database read
            // below is sorted before comparing, so its order is not asserted.
            Assert.Equal(new[] { "Echeancier " + marque, "Frais " + marque },
                         PerformanceMonitor.ReadChilds(Debut, Fin, racine.Id).Select(i => i.Message).ToArray());

            // Database provider (internal to the assembly: reached by reflection).
            var racineBase = Assert.Single(LireBasePerformance("Read", Debut, Fin), i => i.Message.Contains(marque));
            Assert.Equal(Guid.Empty.ToString(), racineBase.Parentid);
            Assert.Equal(new[] { "Echeancier " + marque, "Frais " + marque },
                         LireBasePerformance("ReadChilds", Debut, Fin, racineBase.Id).Select(i => i.Message).OrderBy(m => m).ToArray());
        }

        [Fact]
        public void PerformanceMonitor_relit_une_mesure_dont_le_message_porte_esperluette_et_chevron()
        {
            string marque = Guid.NewGuid().ToString("N");
            // The file read must return the ampersand and angle brackets unchanged.
            string message = "Frais & remise <" + marque + ">";

            using (PerformanceMonitor.Monitor(message))
            {
            }

            var racine = Assert.Single(PerformanceMonitor.Read(Debut, Fin), i => i.Message.Contains(marque));
            Assert.Equal(message, racine.Message);
        }

        [Fact]
        public void PerformanceMonitor_garde_l_arbre_de_chaque_thread_quand_plusieurs_mesurent_ensemble()
        {
            const int n = 32;
            int erreurs = 0;
            // With 32 participants, every thread must reach each barrier before any passes, so all
            // threads open "Lot r" together and then "Etape r" together, and the monitor must keep
            // each thread's current measure apart.
            var barriere = new Barrier(n);
            var threads = Enumerable.Range(0, n).Select(k => new Thread(() =>
            {
                for (int r = 0; r < 10; r++)
                {
                    // A thread left behind (stuck or failed) shows as a barrier timeout.
                    if (!barriere.SignalAndWait(20000)) { Interlocked.Increment(ref erreurs); return; }
                    IDisposable racine = PerformanceMonitor.Monitor("Lot " + r);
                    if (!barriere.SignalAndWait(20000)) { Interlocked.Increment(ref erreurs); return; }
                    PerformanceLogItem etape = PerformanceMonitor.Monitor("Etape " + r);
                    // The step must have its own thread's root as parent, not a root opened by
                    // another thread at the same moment.
                    if (etape.parent != racine) Interlocked.Increment(ref erreurs);
                    ((IDisposable)etape).Dispose();
                    racine.Dispose();
                }
            })).ToList();
            // All threads are started before any join; the barrier cannot release until all 32
            // have arrived.
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());

            // Counts both wrong parents and barrier timeouts.
            Assert.Equal(0, erreurs);
        }

        [Fact]
        public void ExceptionLog_ecrit_par_fichier_une_erreur_sans_login_ni_identifiant_applicatif()
        {
            string marque = Guid.NewGuid().ToString("N");

            // Null login and applicative id; the login is read back as an empty string.
            ExceptionLog.Write(Criticity.LOW, 4243, "Relance " + marque, "Tarif.cs", "pile d'appel", null, null);

            var fichier = ExceptionLog.Read(Debut, Fin).Single(i => i.Message.Contains(marque));
            Assert.Equal(4243, fichier.ErrorCode);
            Assert.Equal("", fichier.LoginUser);
        }

        private static List<LuPerformance> LireBasePerformance(string methode, params object[] arguments)
        {
            // The true argument makes GetType throw if the type is absent, and the true given to
            // CreateInstance allows a non-public constructor.
            Type type = typeof(PerformanceMonitor).Assembly.GetType("Pribenia.Tortetec.Technique.Log.PerformanceMonitorProviders.DataBasePerformanceMonitorProvider", true);
            object provider = Activator.CreateInstance(type, true);
            type.GetProperty("ProviderItem").SetValue(provider, Config.Settings.PerformanceMonitor.Providers["Base"]);
            // The named public method is invoked with the given arguments: Read takes the two
            // bounds, and ReadChilds also takes the parent id.
            return (List<LuPerformance>)type.GetMethod(methode).Invoke(provider, arguments);
        }
    }
}
