/*
 * Builds the logging provider described by a configuration ProviderElement: it picks an assembly,
 * creates the named type by reflection and gives the element to the new IProvider. Every failure
 * is written to the internal log and returns null instead of an exception.
 */
using System;
using System.Reflection;
using System.IO;
using Pribenia.Tortetec.Technique.Configuration;

namespace Pribenia.Tortetec.Technique.Common
{
    public class ProviderManager
    {
        internal IProvider Provider(ProviderElement provider)
        {
            try
            {
                if (provider != null)
                {
                    Assembly assembly = null;
                    // An empty assemblyName means the assembly that called this method. Otherwise
                    // the path is tried as given, then under the current directory; if neither
                    // file exists, assembly stays null and the catch below logs the resulting
                    // exception.
                    if (provider.assemblyName == string.Empty) assembly = Assembly.GetCallingAssembly();
                    else if (File.Exists(provider.assemblyName))
                        assembly = Assembly.LoadFile(Path.GetFullPath(provider.assemblyName));
                    else if (File.Exists(Environment.CurrentDirectory + "/" + provider.assemblyName))
                        assembly = Assembly.LoadFile(Environment.CurrentDirectory + "/" + provider.assemblyName);

                    object handler = assembly.CreateInstance(provider.providerName);

                    if (handler != null)
                    {
                        IProvider prov = handler as IProvider;
                        prov.ProviderItem = provider;
                        return prov;
                    }

                    InternalLogger.Write("Provider inconnu : ");
                    return null;
                }
                InternalLogger.Write("Provider inconnu ");
                return null;
            }
            catch (Exception e)
            {
                InternalLogger.Write("Erreur d'ouverture d'un provider : ", e);
                return null;
            }

        }
    }
}
