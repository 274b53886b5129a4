/*
 * Runs LocalPersister over a store file in a fresh temporary folder for each test. The tests check
 * that values come back after closing and reopening, and that a missing key or an unreadable file
 * gives no value. They also check that the AllowMigrationToFileDBFormat setting decides whether
 * the file is written as XML or FileDB, and whether an upgrade converts an existing XML store. The
 * setting is changed through reflection and reset in Dispose; Moteur tells the format from the
 * file's first bytes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.Tests
{
    /// <summary>
    /// The type the tests save and read back. Both members carry DataMember, so both take part in
    /// the round trip.
    /// </summary>
    [DataContract]
    public class DonneeLocale
    {
        [DataMember] public string Libelle { get; set; }
        [DataMember] public decimal Montant { get; set; }
    }

    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, which matters because they all change
    /// the same application-wide setting.
    /// </summary>
    [Collection("LocalPersisterSettings")]
    public class LocalPersisterTests : IDisposable
    {
        /// <summary>
        /// Gives each test its own folder, since xUnit creates a new instance of the class for each
        /// test case.
        /// </summary>
        private readonly string _dossier = Path.Combine(Path.GetTempPath(), "telefi-lp-" + Guid.NewGuid().ToString("N"));
        private readonly string _fichier;

        public LocalPersisterTests()
        {
            Directory.CreateDirectory(_dossier);
            _fichier = Path.Combine(_dossier, "local.db");
        }

        /// <summary>
        /// Resets the shared setting before deleting the folder, so a test that turned migration on
        /// does not leave it on for the next test.
        /// </summary>
        public void Dispose()
        {
            AutoriseMigrationFileDb(false);
            Directory.Delete(_dossier, true);
        }

        // LocalPersisterSettings.AllowMigrationToFileDBFormat is application-scoped (read-only through the
        // generated property): the test sets the value the settings class holds.
        private static void AutoriseMigrationFileDb(bool valeur)
        {
            var type = typeof(LocalPersister).Assembly.GetType("Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisterSettings");
            var settings = (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null, null);
            // Reading the indexer first makes the settings class load its values. Only after that
            // does PropertyValues hold an entry that can be overwritten.
            var _ = settings["AllowMigrationToFileDBFormat"];
            settings.PropertyValues["AllowMigrationToFileDBFormat"].PropertyValue = valeur;
        }

        private LocalPersister Ouvre(bool upgrade = false)
        {
            return new LocalPersister(new LocalComputerApplicationDateTime(), new IsolatedStorageDb(true, _fichier), upgrade);
        }

        // The engine shows in the file header: "FileDB" for the FileDB store, an UTF-8 "<?xml" for the custom XML one.
        private string Moteur()
        {
            var octets = File.ReadAllBytes(_fichier);
            if (octets.Length >= 6 && Encoding.ASCII.GetString(octets, 0, 6) == "FileDB") return "FileDB";
            // EF BB BF is the UTF-8 byte order mark, followed here by "<?". Any other header,
            // including a file shorter than the checks need, gives "?".
            if (octets.Length >= 5 && octets[0] == 0xEF && octets[1] == 0xBB && octets[2] == 0xBF && Encoding.ASCII.GetString(octets, 3, 2) == "<?") return "XML";
            return "?";
        }

        [Theory]
        [InlineData(false, "XML")]
        [InlineData(true, "FileDB")]
        public void UnObjetEnregistreSeRelitApresFermetureEtReouverture(bool migrationFileDb, string moteurAttendu)
        {
            // Runs once with migration off and once with it on; the final file header must match
            // the expected engine.
            AutoriseMigrationFileDb(migrationFileDb);
            using (var persister = Ouvre())
            {
                persister.PersistLocally("cle", new DonneeLocale { Libelle = "première version", Montant = 1m });
                // A second write under the same key replaces the first one.
                persister.PersistLocally("cle", new DonneeLocale { Libelle = "Référentiel", Montant = 12.5m });
            }

            using (var persister = Ouvre())
            {
                Assert.True(persister.TryRetrieveLocally("cle", out DonneeLocale relue));
                Assert.Equal("Référentiel", relue.Libelle);
                Assert.Equal(12.5m, relue.Montant);
                // A key that was never written gives false.
                Assert.False(persister.TryRetrieveLocally("autre", out DonneeLocale _));
            }

            Assert.Equal(moteurAttendu, Moteur());
        }

        // A store altered outside the program may name any type: one that the program never saves is not created again.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UnTypeQueLeProgrammeNEnregistreJamaisNEstPasRecreeALaRelecture(bool migrationFileDb)
        {
            AutoriseMigrationFileDb(migrationFileDb);
            using (var persister = Ouvre())
            {
                // A FileInfo is written as the type the program never saves.
                persister.PersistLocally("cle", new FileInfo(_fichier));
                object relu = null;
                // Record.Exception swallows anything the read throws; either way, relu must stay
                // null.
                Record.Exception(() => persister.TryRetrieveLocally("cle", out relu));
                Assert.Null(relu);
            }
        }

        [Fact]
        public void LeReglageDeMigrationFaitPasserUnFichierXmlAuFormatFileDbSansPerdreSesDonnees()
        {
            using (var persister = Ouvre())
            {
                persister.PersistLocally("cle", new DonneeLocale { Libelle = "avant migration" });
            }

            // Without the setting, an upgrade request keeps the XML format.
            using (Ouvre(upgrade: true)) { }
            Assert.Equal("XML", Moteur());

            AutoriseMigrationFileDb(true);
            // With the setting on, an opening that asks for an upgrade converts the file and still
            // reads the earlier entry.
            using (var persister = Ouvre(upgrade: true))
            {
                Assert.True(persister.TryRetrieveLocally("cle", out DonneeLocale relue));
                Assert.Equal("avant migration", relue.Libelle);
            }
            Assert.Equal("FileDB", Moteur());

            // A plain reopening reads the converted FileDB store.
            using (var persister = Ouvre())
            {
                Assert.True(persister.TryRetrieveLocally("cle", out DonneeLocale relue));
                Assert.Equal("avant migration", relue.Libelle);
            }
        }

        [Fact]
        public void UnFichierIlisibleEstSupprimeEtRemplaceParUnStockageVide()
        {
            // Plain text that neither storage format can read.
            File.WriteAllText(_fichier, "ceci n'est pas un stockage local");

            using (var persister = Ouvre())
            {
                Assert.False(persister.TryRetrieveLocally("cle", out DonneeLocale _));
                persister.PersistLocally("cle", new DonneeLocale { Libelle = "neuf" });
            }

            // The old text is gone from the file, so the file was replaced rather than added to.
            Assert.DoesNotContain("ceci", File.ReadAllText(_fichier));
            using (var persister = Ouvre())
            {
                Assert.True(persister.TryRetrieveLocally("cle", out DonneeLocale relue));
                Assert.Equal("neuf", relue.Libelle);
            }
        }
    }
}
