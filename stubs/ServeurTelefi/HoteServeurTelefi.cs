// Stand-in for the Telefi business server: the host that the console program and the tests start.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.ServiceModel;
    using System.Xml;
    using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteAuthenticationTokenIssuer;
    using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

    /// <summary>
    /// Hosts IServiceTelefi and IAuthenticationTokenIssuer over basicHttpBinding on 127.0.0.1.
    /// Endpoints (relative to AdresseBase = http://127.0.0.1:{port}/Telefi/):
    ///   ServiceTelefi/Externe, ServiceTelefi/ModeTest, ServiceTelefi/Interne (no endpoint path may begin with another one: the Mono listener matches by prefix),
    ///   AuthenticationTokenIssuer/Externe, AuthenticationTokenIssuer/Interne.
    /// </summary>
    public class HoteServeurTelefi : IDisposable
    {
        public const string CheminServiceTelefi = "ServiceTelefi";
        public const string CheminAuthenticationTokenIssuer = "AuthenticationTokenIssuer";

        private ServiceHost _hoteServiceTelefi;
        private ServiceHost _hoteTokenIssuer;

        /// <summary>Port and data file from the stand-in's own ServeurTelefi.exe.config.</summary>
        public HoteServeurTelefi() : this(null, null)
        {
        }

        /// <summary>Explicit port and/or data file (null: the value from ServeurTelefi.exe.config).</summary>
        public HoteServeurTelefi(int? port, string fichierDonnees)
        {
            // CodeBase, not Location: a test runner that shadow-copies assemblies leaves the data file and the
            // config in the original folder.
            var assemblage = new Uri(typeof(HoteServeurTelefi).Assembly.CodeBase).LocalPath;
            var dossier = Path.GetDirectoryName(assemblage);
            var configuration = ConfigurationManager.OpenExeConfiguration(assemblage);
            var parametres = configuration.AppSettings.Settings;

            Port = port ?? int.Parse(parametres["ServeurTelefi.Port"]?.Value ?? "8731");
            FichierDonnees = Path.Combine(dossier, fichierDonnees ?? parametres["ServeurTelefi.FichierDonnees"]?.Value ?? "ServeurTelefi.donnees.xml");
            AdresseBase = new Uri(string.Format("http://127.0.0.1:{0}/Telefi/", Port));
        }

        public int Port { get; }

        public string FichierDonnees { get; }

        public Uri AdresseBase { get; }

        /// <summary>Data and everything clients saved during the run (available once started).</summary>
        public EntrepotServeur Entrepot { get; private set; }

        public IEnumerable<Uri> AdressesEndpoints
        {
            get
            {
                foreach (var hote in new[] { _hoteServiceTelefi, _hoteTokenIssuer })
                {
                    if (hote == null) continue;
                    foreach (var endpoint in hote.Description.Endpoints)
                    {
                        yield return endpoint.Address.Uri;
                    }
                }
            }
        }

        public void Start()
        {
            if (_hoteServiceTelefi != null)
            {
                return;
            }

            Entrepot = EntrepotServeur.Charger(FichierDonnees);

            var service = new ServiceTelefi(Entrepot);
            _hoteServiceTelefi = new ServiceHost(service, new Uri(AdresseBase, CheminServiceTelefi + "/"));
            _hoteServiceTelefi.AddServiceEndpoint(typeof(IServiceTelefi), CreerBinding(), "Externe");
            _hoteServiceTelefi.AddServiceEndpoint(typeof(IServiceTelefi), CreerBinding(), "ModeTest");
            _hoteServiceTelefi.AddServiceEndpoint(typeof(IServiceTelefi), CreerBinding(), "Interne");

            var emetteur = new ServiceAuthenticationTokenIssuer(Entrepot);
            _hoteTokenIssuer = new ServiceHost(emetteur, new Uri(AdresseBase, CheminAuthenticationTokenIssuer + "/"));
            _hoteTokenIssuer.AddServiceEndpoint(typeof(IAuthenticationTokenIssuer), CreerBinding(), "Externe");
            _hoteTokenIssuer.AddServiceEndpoint(typeof(IAuthenticationTokenIssuer), CreerBinding(), "Interne");

            _hoteServiceTelefi.Open();
            _hoteTokenIssuer.Open();
        }

        public void Stop()
        {
            Fermer(ref _hoteTokenIssuer);
            Fermer(ref _hoteServiceTelefi);
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// basicHttpBinding with quotas large enough for the streamed documents and the long lists.
        /// The client's App.config must use the same limits on its side.
        /// </summary>
        public static BasicHttpBinding CreerBinding()
        {
            return new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = 256,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
        }

        private static void Fermer(ref ServiceHost hote)
        {
            if (hote == null)
            {
                return;
            }
            try
            {
                hote.Close(TimeSpan.FromSeconds(5));
            }
            catch (CommunicationException)
            {
                hote.Abort();
            }
            catch (TimeoutException)
            {
                hote.Abort();
            }
            hote = null;
        }
    }
}
