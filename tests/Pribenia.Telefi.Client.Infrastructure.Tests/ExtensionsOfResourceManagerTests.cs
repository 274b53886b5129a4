/*
 * Checks that GetStringOrDefaultToName returns the string for a known resource name and the name
 * itself for one that has no entry. It reads a .resources file written to a fresh temporary
 * folder.
 */
using System;
using System.IO;
using System.Resources;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.Tests
{
    public class ExtensionsOfResourceManagerTests
    {
        [Fact]
        public void UnNomSansEntreeDonneLeNomEtUnNomConnuSonLibelle()
        {
            var dossier = Path.Combine(Path.GetTempPath(), "telefi-rm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            using (var writer = new ResourceWriter(Path.Combine(dossier, "Libelles.resources")))
            {
                writer.AddResource("Connu", "Libellé connu");
            }

            // The file-based manager reads Libelles.resources from that folder.
            var resourceManager = ResourceManager.CreateFileBasedResourceManager("Libelles", dossier, null);
            Assert.Equal("Libellé connu", resourceManager.GetStringOrDefaultToName("Connu"));
            Assert.Equal("Inconnu", resourceManager.GetStringOrDefaultToName("Inconnu"));
            // Releases the resource file the manager holds open, so the folder can then be
            // deleted.
            resourceManager.ReleaseAllResources();
            Directory.Delete(dossier, true);
        }
    }
}
