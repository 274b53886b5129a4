using System;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Minimal service holder identified by a code.
    /// </summary>
    public class ServiceGestionnaireLocal : IServiceGestionnaire
    {
        /// <summary>
        /// Code unique identifiant le service.
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// Constructeur avec code, obligatoire en coeur.
        /// </summary>
        /// <param name="code">Code unique identifiant le service.</param>
        public ServiceGestionnaireLocal(string code) { Code = code ?? throw new ArgumentNullException("code"); }
    }
}
