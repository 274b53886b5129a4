/*
 * Holds the command-line switches. App.OnStartup creates an instance, lets the CommandLine parser
 * fill the attributed public fields, and exits if parsing fails. It then reads the fields to
 * choose connected mode, endpoints, proxy and cache clearing, and stores the same instance in
 * IParametreurLocal. There, the explicit ICommandLineOptions members give read-only access.
 */
using System;
using System.Linq;
using System.Text;

using CommandLine;

using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Properties;

namespace Pribenia.Telefi.Client
{
    public class CommandLineOptions : ICommandLineOptions
    {
        [Option(null, "databinding-logging", HelpText = "Active les traces d'erreurs de DataBinding", Required = false)]
        public bool ActiveDataBindingLogging;

        [Option("e", "efface-referentiel-local", HelpText = "Utilise l'authentification interne", Required = false)]
        public bool EffaceReferentielLocal;

        [Option("d", "mode-deconnecte", HelpText = "Mode déconnecté par défaut", Required = false)]
        public bool ModeDeconnecteParDefaut;

        [Option(null, "proxy-specifique-adresse", HelpText = "Définit l'adresse du proxy spécifique", Required = false)]
        public string ProxySpecifiqueAdresse;

        /// <summary>
        /// This long name must match the constant in App.MasqueMotDePasse, which hides the value in
        /// both "--name=value" and "--name value" forms when a bad command line is logged.
        /// </summary>
        [Option(null, "proxy-specifique-mot-de-passe", HelpText = "Définit le mot de passe du proxy spécifique", Required = false)]
        public string ProxySpecifiqueMotDePasse;

        [Option(null, "proxy-specifique-utilisateur", HelpText = "Définit l'utilisateur du proxy spécifique", Required = false)]
        public string ProxySpecifiqueUtilisateur;

        /// <summary>
        /// Only when this is set does App build a ProxyConfiguration, passing the address directly
        /// to new Uri.
        /// </summary>
        [Option("p", "utilise-proxy-specifique", HelpText = "Utilise un proxy spécifique", Required = false)]
        public bool UtiliseProxySpecifique;

        [Option("a", "type-service", HelpText = "Définit le type de service à utiliser", Required = false)]
        public ServiceMetierTelefiTypes ServiceMetierTelefiType = ServiceMetierTelefiTypes.Externe;

        public CommandLineOptions()
        {
            // Replaces the initializer's Externe with the saved setting; parsing runs after
            // construction, so an explicit -a overrides both.
            ServiceMetierTelefiType = Settings.Default.ServiceMetierTelefiType;
        }

        /// <summary>
        /// Produces a single line: the application name, " - v" and the version, with no list of
        /// options.
        /// </summary>
        [HelpOption("?", "help", HelpText = "Affiche ce message d'information")]
        public string GetUsage()
        {
            var appdomain = AppDomain.CurrentDomain;
            var usage = new StringBuilder();
            return usage.Append(appdomain.GetApplicationName())
                .Append(" - v")
                .Append(appdomain.GetApplicationVersion())
                .AppendLine()
                .ToString();
        }

        /// <summary>
        /// Explicit implementations keep this read-only view apart from the public fields the
        /// parser writes.
        /// </summary>
        bool ICommandLineOptions.EffaceReferentielLocal
        {
            get { return EffaceReferentielLocal; }
        }

        bool ICommandLineOptions.ModeDeconnecteParDefaut
        {
            get { return ModeDeconnecteParDefaut; }
        }

        string ICommandLineOptions.ProxySpecifiqueAdresse
        {
            get { return ProxySpecifiqueAdresse; }
        }

        string ICommandLineOptions.ProxySpecifiqueMotDePasse
        {
            get { return ProxySpecifiqueMotDePasse; }
        }

        string ICommandLineOptions.ProxySpecifiqueUtilisateur
        {
            get { return ProxySpecifiqueUtilisateur; }
        }

        ServiceMetierTelefiTypes ICommandLineOptions.ServiceMetierTelefiType
        {
            get { return ServiceMetierTelefiType; }
        }

        bool ICommandLineOptions.UtiliseProxySpecifique
        {
            get { return UtiliseProxySpecifique; }
        }
    }
}
