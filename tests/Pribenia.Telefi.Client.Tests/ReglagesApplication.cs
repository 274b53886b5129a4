using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Pribenia.Telefi.Client.Tests
{
    /// <summary>
    /// The program reads its application settings (among them LocalPersisterSettings.AllowMigrationToFileDBFormat, the
    /// local store's engine) through the settings provider, which under Mono reads the entry executable's .config: the
    /// test host has no entry assembly, so the settings would keep their defaults. The settings classes get the values of
    /// the test project's App.config (the program's), as .NET Framework's provider gives them the program's App.config.
    /// </summary>
    public static class ReglagesApplication
    {
        public static void Applique(params Assembly[] assemblees)
        {
            // Test assemblies run side by side and the program's local store is one FileDB file: under Mono each test
            // assembly keeps its store (the local application data folder) beside its own binaries.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DonneesLocales"));
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile },
                ConfigurationUserLevel.None);
            var groupe = configuration.GetSectionGroup("applicationSettings");
            if (groupe == null)
            {
                return;
            }
            foreach (var section in groupe.Sections.OfType<ClientSettingsSection>())
            {
                var type = assemblees.Select(a => a.GetType(section.SectionInformation.Name, false))
                                      .First(t => t != null);
                var reglages = (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null, null);
                foreach (SettingElement reglage in section.Settings)
                {
                    var _ = reglages[reglage.Name];
                    var valeur = reglages.PropertyValues[reglage.Name];
                    valeur.PropertyValue = TypeDescriptor.GetConverter(valeur.Property.PropertyType)
                                                         .ConvertFromInvariantString(reglage.Value.ValueXml.InnerText);
                }
            }
        }
    }
}
