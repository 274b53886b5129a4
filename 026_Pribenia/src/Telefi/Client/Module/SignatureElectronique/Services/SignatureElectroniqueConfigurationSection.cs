namespace Pribenia.Telefi.Client.Module.SignatureElectronique.Services
{
    using System.Configuration;

    /// <summary>
    /// Représente la section de configuration du projet.
    /// </summary>
    public class SignatureElectroniqueConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Instance statique unique de la classe <see cref="SignatureElectroniqueConfigurationSection"/>.
        /// </summary>
        private static readonly SignatureElectroniqueConfigurationSection SignatureElectroniqueConfiguration =
            (SignatureElectroniqueConfigurationSection)ConfigurationManager.GetSection("SignatureElectronique");

        /// <summary>
        /// L'instance unique de la classe <see cref="SignatureElectroniqueConfigurationSection"/>.
        /// </summary>
        public static SignatureElectroniqueConfigurationSection Instance
        {
            // Always returns the same instance, loaded at type initialisation.
            get
            {
                return SignatureElectroniqueConfiguration;
            }
        }

        /// <summary>
        /// Adresse du Pc pour la signature electronique.
        /// </summary>
        [ConfigurationProperty("Pc", IsRequired = true)]
        public string Pc
        {
            get
            {
                return (string)this["Pc"];
            }

            set
            {
                this["Pc"] = value;
            }
        }

        /// <summary>
        /// A required attribute, like all the others in this section. An empty value still passes,
        /// because only its presence is checked.
        /// </summary>
        [ConfigurationProperty("ServeurPc", IsRequired = true)]
        public string ServeurPc
        {
            get
            {
                return (string)this["ServeurPc"];
            }

            set
            {
                this["ServeurPc"] = value;
            }
        }

        /// <summary>
        /// Required. The key name here must match the key used by the indexer below, or the
        /// property reads a different entry.
        /// </summary>
        [ConfigurationProperty("ServeurTablette", IsRequired = true)]
        public string ServeurTablette
        {
            get
            {
                return (string)this["ServeurTablette"];
            }

            set
            {
                this["ServeurTablette"] = value;
            }
        }

        /// <summary>
        /// Adresse de la tablette pour la signature electronique.
        /// </summary>
        [ConfigurationProperty("Tablette", IsRequired = true)]
        public string Tablette
        {
            get
            {
                return (string)this["Tablette"];
            }

            set
            {
                this["Tablette"] = value;
            }
        }

        /// <summary>
        /// Valeur Url de Application Signature electronique.
        /// </summary>
        [ConfigurationProperty("UrlApplicationSignatureElectronique", IsRequired = true)]
        public string UrlApplicationSignatureElectronique
        {
            get
            {
                return (string)this["UrlApplicationSignatureElectronique"];
            }

            set
            {
                this["UrlApplicationSignatureElectronique"] = value;
            }
        }

        /// <summary>
        /// Valeur Url de UploadModeTunnel.
        /// </summary>
        [ConfigurationProperty("UrlUploadModeTunnel", IsRequired = true)]
        public string UrlUploadModeTunnel
        {
            get
            {
                return (string)this["UrlUploadModeTunnel"];
            }

            set
            {
                this["UrlUploadModeTunnel"] = value;
            }
        }
    }
}
