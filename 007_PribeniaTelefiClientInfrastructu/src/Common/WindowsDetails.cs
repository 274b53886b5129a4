namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// Détail sur la version de Windows.
    /// </summary>
    public static class WindowsDetails
    {
        private static readonly string EditionIdInternal;
        private static readonly string InstallationTypeInternal;
        private static readonly string MachineGuidInternal;
        private static readonly string ProductIdInternal;
        private static readonly string ProductNameInternal;
        private static readonly string ServicePackInternal;
        private static readonly string VersionHumanReadableInternal;

        /// <summary>
        /// Initializes static members of the <see cref="WindowsDetails" /> class.
        /// </summary>
        static WindowsDetails()
        {
            // Every key falls back to a fixed value when it is unreadable, missing or not a
            // string, so the properties never return null.
            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Cryptography", "MachineGuid", out MachineGuidInternal))
            {
                MachineGuidInternal = "unknown";
            }

            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "ProductId", out ProductIdInternal))
            {
                ProductIdInternal = "unknown";
            }

            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "ProductName", out ProductNameInternal))
            {
                ProductNameInternal = "unknown";
            }

            // Optional keys fall back to an empty string rather than "unknown", so they can be
            // appended or tested without a sentinel.
            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "CSDVersion", out ServicePackInternal))
            {
                ServicePackInternal = string.Empty;
            }

            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "EditionID", out EditionIdInternal))
            {
                EditionIdInternal = string.Empty;
            }

            if (!RegistryTryGetStringValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "InstallationType", out InstallationTypeInternal))
            {
                InstallationTypeInternal = string.Empty;
            }

            // The readable version is built only when a product name was read. For example,
            // "Windows 7 Professional" with "Service Pack 1" gives "Windows 7 Professional Service
            // Pack 1".
            if (!string.Equals(ProductNameInternal, "unknown", StringComparison.Ordinal))
            {
                string version = ProductNameInternal;
                if (!string.IsNullOrEmpty(ServicePackInternal))
                {
                    version = version + " " + ServicePackInternal;
                }

                VersionHumanReadableInternal = version;
                return;
            }

            VersionHumanReadableInternal = "unknown";
        }

        /// <summary>
        /// Gets the edition identifier.
        /// </summary>
        /// <value>
        /// The edition identifier.
        /// </value>
        public static string EditionId
        {
            get
            {
                return EditionIdInternal;
            }
        }

        /// <summary>
        /// Gets the installation type.
        /// </summary>
        /// <value>
        /// The installation type.
        /// </value>
        public static string InstallationType
        {
            get
            {
                return InstallationTypeInternal;
            }
        }

        /// <summary>
        /// Gets the machine unique identifier.
        /// </summary>
        /// <value>
        /// The machine unique identifier.
        /// </value>
        public static string MachineGuid
        {
            get
            {
                return MachineGuidInternal;
            }
        }

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        public static string ProductId
        {
            get
            {
                return ProductIdInternal;
            }
        }

        /// <summary>
        /// Gets the name of the product.
        /// </summary>
        /// <value>
        /// The name of the product.
        /// </value>
        public static string ProductName
        {
            get
            {
                return ProductNameInternal;
            }
        }

        /// <summary>
        /// Gets the service pack.
        /// </summary>
        /// <value>
        /// The service pack.
        /// </value>
        public static string ServicePack
        {
            get
            {
                return ServicePackInternal;
            }
        }

        /// <summary>
        /// Gets the version human readable.
        /// </summary>
        /// <value>
        /// The version human readable.
        /// </value>
        public static string VersionHumanReadable
        {
            get
            {
                return VersionHumanReadableInternal;
            }
        }

        /// <summary>
        /// Permet d'obtenir une description sommaire des détails de la version de Windows.
        /// </summary>
        /// <returns>Une description sommaire des détails de la version en cours de Windows.</returns>
        public static string GetBasicDetails()
        {
            return VersionHumanReadable;
        }

        /// <summary>
        /// Tries the get string value.
        /// </summary>
        /// <param name="keyName">The key.</param>
        /// <param name="keyValue">The value.</param>
        /// <param name="value">The value retrieve.</param>
        /// <returns><c>true</c> If extration succeed, otherwise <c>false</c>.</returns>
        private static bool RegistryTryGetStringValue(string keyName, string keyValue, out string value)
        {
            value = null;

            object keyValueObject;
            try
            {
                // The key name must begin with a full hive name such as HKEY_LOCAL_MACHINE. A
                // missing key makes GetValue return null, which is handled below.
                keyValueObject = Registry.GetValue(keyName, keyValue, null);
            }
            catch (Exception)
            {
                return false;
            }

            if (keyValueObject == null)
            {
                return false;
            }

            // Values of other registry types, such as DWORD or multi-string, are rejected instead
            // of being converted.
            if (!(keyValueObject is string))
            {
                return false;
            }

            value = (string)keyValueObject;
            return true;
        }
    }
}
