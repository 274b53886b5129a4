using System;

namespace Pribenia.Telefi.Client.Infrastructure.Communication
{
    /// <summary>
    /// Proxy HTTP à utiliser pour joindre les services distants (adresse et, si besoin, compte).
    /// </summary>
    public class ProxyConfiguration
    {
        public Uri ProxyAddress { get; set; }

        public String ProxyUser { get; set; }

        public String ProxyPassword { get; set; }
    }
}
