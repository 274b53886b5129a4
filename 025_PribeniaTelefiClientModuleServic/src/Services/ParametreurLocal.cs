/*
 * Holds the client's local settings: run-time diagnostic flags and a set of named parameters built
 * once in the constructor. The constructor sets default flag values, then builds the
 * business-service endpoint parameters, derives the product-sheet base addresses from the WCF
 * client configuration, and builds the token-issuer endpoint parameters. The public setters of the
 * list-display and trace flags ignore writes unless slow-down diagnostic mode is on. Each accepted
 * change is logged at info level when that level is enabled.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel;
    using global::Common.Logging;

    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.RemoteService)]
    public class ParametreurLocal : IParametreurLocal
    {
        /// <summary>
        /// Names of endpoint elements in the WCF client configuration, each passed as the second
        /// argument of a ParametreLocal. InitialisationFicheProduitBaseUrl compares configured
        /// endpoint names against the three business-service parameters' Value when it looks for
        /// their addresses.
        /// </summary>
        public const string REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE_NORMAL = "service_metier_telefi_externe";
        public const string REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE_TEST = "service_metier_telefi_externe_mode_test";
        public const string REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_INTERNE = "service_metier_telefi_interne";
        public const string REMOTE_AUTHENTICATION_TOKEN_ISSUER_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE = "authentication_token_issuer_externe";
        public const string REMOTE_AUTHENTICATION_TOKEN_ISSUER_WCF_ENDPOINT_CONFIGURATION_NAME_INTERNE = "authentication_token_issuer_interne";

        /// <summary>
        /// Backing fields stay at their default false until the constructor assigns them.
        /// </summary>
        private bool _afficheListePaliers;
        private bool _afficheListePrestations;
        private bool _modeDiagnosticLenteurActive;
        private bool _traceAppelServiceMetierTelefi;
        private bool _demandeAvecPreSaisieAutomatiqueActive;

        public ParametreurLocal()
        {
            // Diagnostic mode is set first and to false, so the setters that check it would
            // return early; the list flags are therefore written directly to their fields.
            this.ModeDiagnosticLenteurActive = false;
            this._afficheListePaliers = true;
            this._afficheListePrestations = true;
            // With diagnostic mode off, the setter ignores this write, so the trace flag keeps its
            // default false. The next line also changes nothing, because false already equals the
            // field's default, so neither line logs.
            this.TraceAppelServiceMetierTelefi = false;
            this.DemandeAvecPreSaisieAutomatiqueActive = false;

            // Until this call returns, every IParametre property is still null.
            this.Initialisation();
        }

        /// <summary>
        /// True once any caller has assigned a non-null CommandLineOptions.
        /// </summary>
        public bool ACommandLineOptions => this.CommandLineOptions != null;

        public bool AfficheListePaliers {
            get
            {
                return this._afficheListePaliers;
            }

            set
            {
                // Writes made while diagnostic mode is off are dropped without a log. To hide the
                // list, a caller must first turn the mode on, which itself resets this flag to
                // true.
                if (!this.ModeDiagnosticLenteurActive)
                {
                    return;
                }

                this._afficheListePaliers = value;

                if (Logger.IsInfoEnabled)
                {
                    var message = value ?
                        "DIAGNOSTIC LENTEUR: la liste des paliers est affichée" :
                        "DIAGNOSTIC LENTEUR: la liste des paliers est masquée";
                    // The message is chosen before the lambda, so the lambda only hands over a
                    // ready string when the logger writes it.
                    Logger.Info(m => m(message));
                }
            }
        }

        public bool AfficheListePrestations {
            get
            {
                return this._afficheListePrestations;
            }

            set
            {
                // Same gate as AfficheListePaliers: changes are only accepted while diagnostic
                // mode is on.
                if (!this.ModeDiagnosticLenteurActive)
                {
                    return;
                }

                this._afficheListePrestations = value;
                if (Logger.IsInfoEnabled)
                {
                    var message = value ?
                        "DIAGNOSTIC LENTEUR: la liste des prestations est affichée" :
                        "DIAGNOSTIC LENTEUR: la liste des prestations est masquée";
                    Logger.Info(m => m(message));
                }
            }
        }

        /// <summary>
        /// Has a public setter, so any holder of this instance can supply or clear the options;
        /// ACommandLineOptions follows it.
        /// </summary>
        public ICommandLineOptions CommandLineOptions { get; set; }

        /// <summary>
        /// These endpoint parameters are assigned only in the constructor's initialisation and
        /// cannot be replaced from outside.
        /// </summary>
        public IParametre RemoteServiceTelefiEndPointExterneNormal { get; private set; }

        public IParametre RemoteServiceTelefiEndPointExterneTest { get; private set; }

        public IParametre RemoteServiceTelefiEndPointInterne { get; private set; }

        public IParametre RemoteAuthenticationTokenIssuerEndPointExterne { get; private set; }

        public IParametre RemoteAuthenticationTokenIssuerEndPointInterne { get; private set; }

        /// <summary>
        /// A protected setter lets a derived class replace the base addresses after the base
        /// constructor has computed them.
        /// </summary>
        public IParametre FicheProduitBaseUrlExterne { get; protected set; }

        public IParametre FicheProduitBaseUrlInterne { get; protected set; }

        public bool ModeDiagnosticLenteurActive {
            get
            {
                return this._modeDiagnosticLenteurActive;
            }

            set
            {
                // Turning the mode on resets both lists to shown. It writes the fields directly,
                // so no per-list message is logged. Turning it off leaves the list and trace flags
                // as they were, and because their setters then reject writes, they stay frozen
                // until the mode is turned on again.
                if (value)
                {
                    this._afficheListePaliers = true;
                    this._afficheListePrestations = true;
                }

                this._modeDiagnosticLenteurActive = value;
                // Unlike the pre-fill flag, this logs on every assignment, even when the value
                // does not change.
                if (Logger.IsInfoEnabled)
                {
                    var message = value ?
                        "DIAGNOSTIC LENTEUR: le mode est activé" :
                        "DIAGNOSTIC LENTEUR: le mode est désactivé";
                    Logger.Info(m => m(message));
                }
            }
        }

        public bool DemandeAvecPreSaisieAutomatiqueActive {
            get
            {
                return this._demandeAvecPreSaisieAutomatiqueActive;
            }

            set
            {
                // This flag is not gated by diagnostic mode; assigning the current value returns
                // before logging.
                if (this._demandeAvecPreSaisieAutomatiqueActive == value)
                {
                    return;
                }

                this._demandeAvecPreSaisieAutomatiqueActive = value;
                if (Logger.IsInfoEnabled)
                {
                    var message = value ?
                        "Demande avec pré-saisie automatique (DEV ONLY): le mode est activé" :
                        "Demande avec pré-saisie automatique (DEV ONLY): le mode est désactivé";
                    Logger.Info(m => m(message));
                }
            }
        }

        public bool TraceAppelServiceMetierTelefi {
            get
            {
                return this._traceAppelServiceMetierTelefi;
            }

            set
            {
                // Trace changes are accepted only in diagnostic mode, like the list flags.
                if (!this.ModeDiagnosticLenteurActive)
                {
                    return;
                }

                this._traceAppelServiceMetierTelefi = value;
                if (Logger.IsInfoEnabled)
                {
                    var message = value ?
                        "DIAGNOSTIC LENTEUR: les appels du service métier Téléfi sont tracés" :
                        "DIAGNOSTIC LENTEUR: les appels du service métier Téléfi ne sont pas tracés";
                    Logger.Info(m => m(message));
                }
            }
        }

        /// <summary>
        /// Static, so it is initialised before any constructor runs and the constructor's setters
        /// can already log. The logger is named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private void Initialisation()
        {
            // The endpoint parameters must exist before the next call, which reads their Value
            // inside its try block. In the wrong order, the null dereference would be swallowed
            // there and the fallback addresses kept without any error.
            this.InitialisationRemoteServiceTelefiEndPoints();
            this.InitialisationFicheProduitBaseUrl();
            this.InitialisationRemoteAuthenticationTokenIssuerEndPoints();
        }

        [SuppressMessage("Fortify", "Cross-Site Scripting")]
        private void InitialisationRemoteServiceTelefiEndPoints()
        {
            // Endpoint interne
            this.RemoteServiceTelefiEndPointInterne = new ParametreLocal(
                "REMOTE_SERVICE_TELEFI_ENDPOINT_INTERNE",
                REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_INTERNE,
                "REMOTE_SERVICE_TELEFI_ENDPOINT_INTERNE");

            // Endpoint externe normal
            this.RemoteServiceTelefiEndPointExterneNormal = new ParametreLocal(
                "REMOTE_SERVICE_TELEFI_ENDPOINT_EXTERNE_NORMAL",
                REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE_NORMAL,
                "REMOTE_SERVICE_TELEFI_ENDPOINT_EXTERNE_NORMAL");

            // Endpoint externe test
            this.RemoteServiceTelefiEndPointExterneTest = new ParametreLocal(
                "REMOTE_SERVICE_TELEFI_ENDPOINT_EXTERNE_TEST",
                REMOTE_SERVICE_TELEFI_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE_TEST,
                "REMOTE_SERVICE_TELEFI_ENDPOINT_EXTERNE_TEST");
        }

        [SuppressMessage("Fortify", "Cross-Site Scripting")]
        private void InitialisationRemoteAuthenticationTokenIssuerEndPoints()
        {
            // Endpoint interne
            this.RemoteAuthenticationTokenIssuerEndPointInterne = new ParametreLocal(
                "REMOTE_AUTHENTICATION_TOKEN_ISSUER_ENDPOINT_INTERNE",
                REMOTE_AUTHENTICATION_TOKEN_ISSUER_WCF_ENDPOINT_CONFIGURATION_NAME_INTERNE,
                "REMOTE_AUTHENTICATION_TOKEN_ISSUER_ENDPOINT_INTERNE");

            // Endpoint externe
            this.RemoteAuthenticationTokenIssuerEndPointExterne = new ParametreLocal(
                "REMOTE_AUTHENTICATION_TOKEN_ISSUER_ENDPOINT_EXTERNE",
                REMOTE_AUTHENTICATION_TOKEN_ISSUER_WCF_ENDPOINT_CONFIGURATION_NAME_EXTERNE,
                "REMOTE_AUTHENTICATION_TOKEN_ISSUER_ENDPOINT_EXTERNE");
        }

        private void InitialisationFicheProduitBaseUrl()
        {
            // These fallbacks are kept when the section is unreadable or no configured endpoint
            // name matches.
            var urlInterne = "http://fiche-produit.example/";
            var urlExterne = "http://fiche-produit.example/";

            try
            {
                // If the section is absent, GetSection returns null and the loop below throws. The
                // catch then leaves whatever values were set so far.
                var clientSection = (System.ServiceModel.Configuration.ClientSection)System.Configuration.ConfigurationManager.GetSection("system.serviceModel/client");
                foreach (System.ServiceModel.Configuration.ChannelEndpointElement endPointElement in clientSection.Endpoints)
                {
                    if (string.Equals(endPointElement.Name, this.RemoteServiceTelefiEndPointInterne.Value))
                    {
                        // Scheme, Host and StrongPort keep only the origin, and StrongPort always
                        // writes the port. For example, an https address with host h, no explicit
                        // port and any path yields the scheme, h and port 443, with the path and
                        // query dropped.
                        urlInterne = endPointElement.Address.GetComponents(UriComponents.Scheme | UriComponents.Host | UriComponents.StrongPort, UriFormat.SafeUnescaped);
                    }

                    if (string.Equals(endPointElement.Name, this.RemoteServiceTelefiEndPointExterneNormal.Value))
                    {
                        urlExterne = endPointElement.Address.GetComponents(UriComponents.Scheme | UriComponents.Host | UriComponents.StrongPort, UriFormat.SafeUnescaped);
                    }

                    // The normal and test external endpoints both write urlExterne, so when both
                    // are configured, the one appearing later in the endpoint list wins.
                    if (string.Equals(endPointElement.Name, this.RemoteServiceTelefiEndPointExterneTest.Value))
                    {
                        urlExterne = endPointElement.Address.GetComponents(UriComponents.Scheme | UriComponents.Host | UriComponents.StrongPort, UriFormat.SafeUnescaped);
                    }
                }
            }
            catch
            {
                // Ne fait rien en cas de probleme
            }

            this.FicheProduitBaseUrlInterne = new ParametreLocal(
                "FICHE_PRODUIT_BASE_URL_INTERNE",
                urlInterne,
                "FICHE_PRODUIT_BASE_URL_INTERNE");

            this.FicheProduitBaseUrlExterne = new ParametreLocal(
                "FICHE_PRODUIT_BASE_URL_EXTERNE",
                urlExterne,
                "FICHE_PRODUIT_BASE_URL_EXTERNE");
        }
    }
}
