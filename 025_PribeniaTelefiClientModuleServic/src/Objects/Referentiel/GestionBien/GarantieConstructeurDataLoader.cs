/*
 * Serves manufacturer warranty lookups by passing a brand code and a market code straight to the
 * injected business service and returning its integer result. It is registered as a singleton, so
 * one instance and its one service reference are shared by all callers.
 * GarantieConstructeurContainer is its caller in this code; it keeps its own cache of the results
 * and wraps each value in a GarantieConstructeurLocal.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;

    using Pribenia.Tortetec.Technique;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    /// <summary>
    /// Class that implements <see cref="IGarantieConstructeurDataLoader" />
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IGarantieConstructeurDataLoader))]
    [Obsolete("Utiliser la garantie definie dans la liste des marques et recuperé via le service referentiel de bien", false)]
    public class GarantieConstructeurDataLoader : IGarantieConstructeurDataLoader
    {
        #region Fields

        /// <summary>
        /// The ServiceMetierTelefi.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GarantieConstructeurDataLoader"/> class.
        /// </summary>
        /// <param name="serviceMetierTelefi">
        /// The ServiceMetierTelefi.
        /// </param>
        public GarantieConstructeurDataLoader(IServiceMetierTelefi serviceMetierTelefi)
        {
            // Rejecting null here makes a missing dependency fail at construction instead of as a
            // NullReferenceException on the first lookup.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }

            // The field is readonly and set only here, so every lookup on the singleton goes
            // through the same service.
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Implementation of <see cref="IGarantieConstructeurDataLoader.ReferentielGetGarantieConstructeur" />
        /// </summary>
        /// <param name="marqueCode">Code Marque</param>
        /// <param name="marcheCode">Code Marche</param>
        /// <returns>Garantie</returns>
        public int ReferentielGetGarantieConstructeur(string marqueCode, string marcheCode)
        {
            // Nothing is checked or cached here, so null or unknown codes reach the service
            // unchanged. The brand code comes first and the market code second, the same order the
            // container uses when it calls this method.
            return this.ServiceMetierTelefi.ReferentielGetGarantieConstructeur(marqueCode, marcheCode);
        }

        #endregion
    }
}
