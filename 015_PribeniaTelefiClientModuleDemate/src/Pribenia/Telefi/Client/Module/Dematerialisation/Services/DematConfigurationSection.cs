namespace Pribenia.Telefi.Client.Module.Dematerialisation.Services
{
    using System.Configuration;

    /// <summary>
    /// Classe de mapping de la section Demat de l'app.config contenant les paramètres du module de dématérialisation.
    /// </summary>
    public class DematConfigurationSection : ConfigurationSection
    {
        // METHODES STATIQUES
        /// <summary>
        /// Obtient l'instance de la section de configuration Demat
        /// </summary>
        /// <value>
        /// Une <see cref="DematConfigurationSection" />
        /// </value>
        public static DematConfigurationSection Instance
        {
            // Returns the section read once, when the class is first used. If app.config has no
            // "Demat" section this is null, and reading any property through it throws.
            get
            {
                return DematConfiguration;
            }
        }

        // PROPRIETES
        /// <summary>
        /// Obtient le chemin de registre de l'installation Thérefore
        /// </summary>
        /// <value>
        /// Un <see cref="string" />
        /// </value>
        [ConfigurationProperty("CheminRegistreThereforeInstallation", IsRequired = true)]
        public string CheminRegistreThereforeInstallation
        {
            // Required attribute: if it is missing from the "Demat" element, loading the section
            // throws a ConfigurationErrorsException. The getter never returns a silent null for a
            // missing attribute.
            get { return (string)this["CheminRegistreThereforeInstallation"]; }
            set { this["CheminRegistreThereforeInstallation"] = value; }
        }

        /// <summary>
        /// Clé identifiant Thérefore
        /// </summary>
        [ConfigurationProperty("CleRegistreTherefore", IsRequired = true)]
        public string CleRegistreTherefore
        {
            get { return (string)this["CleRegistreTherefore"]; }
            set { this["CleRegistreTherefore"] = value; }
        }

        /// <summary>
        /// Commande pour ouvrir Thérefore
        /// </summary>
        [ConfigurationProperty("CommandeTherefore", IsRequired = true)]
        public string CommandeTherefore
        {
            get { return (string)this["CommandeTherefore"]; }
            set { this["CommandeTherefore"] = value; }
        }

        /// <summary>
        /// Path executable pour ouvrir Thérefore
        /// </summary>
        [ConfigurationProperty("ExeTherefore", IsRequired = true)]
        public string ExeTherefore
        {
            get { return (string)this["ExeTherefore"]; }
            set { this["ExeTherefore"] = value; }
        }

        /// <summary>
        /// Obtient le nombre max de parallélisme
        /// </summary>
        /// <value>
        /// Un <see cref="int" />
        /// </value>
        [ConfigurationProperty("MaxDegreeOfParallelism", IsRequired = true)]
        public int MaxDegreeOfParallelism
        {
            // The configuration system converts the attribute text to int when the section loads,
            // so a non-numeric value fails there rather than here.
            get { return (int)this["MaxDegreeOfParallelism"]; }
            set { this["MaxDegreeOfParallelism"] = value; }
        }

        /// <summary>
        /// Obtient la taille max dans les fichiers uploader
        /// </summary>
        /// <value>
        /// Un <see cref="long" />
        /// </value>
        [ConfigurationProperty("TailleMaxFichiers", IsRequired = true)]
        public long TailleMaxFichiers
        {
            // Typed as long so that sizes beyond the int range can be configured.
            get { return (long)this["TailleMaxFichiers"]; }
            set { this["TailleMaxFichiers"] = value; }
        }

        // Therefore Serveur attendu (chaine à comparer pour vérifier que l'application est bien sur le bon SERVEUR)
        [ConfigurationProperty("ThereforeServeurAttendu", IsRequired = true)]
        public string ThereforeServeurAttendu
        {
            get { return (string)this["ThereforeServeurAttendu"]; }
            set { this["ThereforeServeurAttendu"] = value; }
        }

        // Therefore Serveur valeur du registre à comparer
        [ConfigurationProperty("ThereforeServeurCheminRegistre", IsRequired = true)]
        public string ThereforeServeurCheminRegistre
        {
            get { return (string)this["ThereforeServeurCheminRegistre"]; }
            set { this["ThereforeServeurCheminRegistre"] = value; }
        }

        /// <summary>
        /// Clé registre Thérefore
        /// </summary>
        [ConfigurationProperty("ThereforeServeurCleRegistre", IsRequired = true)]
        public string ThereforeServeurCleRegistre
        {
            get { return (string)this["ThereforeServeurCleRegistre"]; }
            set { this["ThereforeServeurCleRegistre"] = value; }
        }

        /// <summary>
        /// Registre machine cible
        /// </summary>
        [ConfigurationProperty("ThereforeServeurCheminRegistreMachine", IsRequired = true)]
        public string ThereforeServeurCheminRegistreMachine
        {
            get { return (string)this["ThereforeServeurCheminRegistreMachine"]; }
            set { this["ThereforeServeurCheminRegistreMachine"] = value; }
        }

        /// <summary>
        /// Required like the other registry settings; no default applies if it is missing.
        /// </summary>
        [ConfigurationProperty("ThereforeServeur2018CleRegistre", IsRequired = true)]
        public string ThereforeServeur2018CleRegistre
        {
            get { return (string)this["ThereforeServeur2018CleRegistre"]; }
            set { this["ThereforeServeur2018CleRegistre"] = value; }
        }

        /// <summary>
        /// Optional. When the attribute is omitted the getter returns the default string "90". The
        /// value stays a string, not a number.
        /// </summary>
        [ConfigurationProperty("ThereforeServeurDynamique", IsRequired = false, DefaultValue = "90")]
        public string ThereforeServeurDynamique
        {
            get { return (string)this["ThereforeServeurDynamique"]; }
            set { this["ThereforeServeurDynamique"] = value; }
        }

        /// <summary>
        /// Optional; the default string "70" is used when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("ThereforeServeurIntegration", IsRequired = false, DefaultValue = "70")]
        public string ThereforeServeurIntegration
        {
            get { return (string)this["ThereforeServeurIntegration"]; }
            set { this["ThereforeServeurIntegration"] = value; }
        }

        /// <summary>
        /// Optional; the default string "50" is used when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("ThereforeServeurProduction", IsRequired = false, DefaultValue = "50")]
        public string ThereforeServeurProduction
        {
            get { return (string)this["ThereforeServeurProduction"]; }
            set { this["ThereforeServeurProduction"] = value; }
        }

        /// <summary>
        /// Optional; the default string "60" is used when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("ThereforeServeurRecette", IsRequired = false, DefaultValue = "60")]
        public string ThereforeServeurRecette
        {
            get { return (string)this["ThereforeServeurRecette"]; }
            set { this["ThereforeServeurRecette"] = value; }
        }

        // VARIABLES
        /// <summary>
        /// La section de configuration Demat
        /// </summary>
        private static readonly DematConfigurationSection DematConfiguration = (DematConfigurationSection)ConfigurationManager.GetSection("Demat");
    }
}
