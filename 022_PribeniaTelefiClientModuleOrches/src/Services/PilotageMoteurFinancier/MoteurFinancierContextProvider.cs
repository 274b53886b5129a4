/*
 * Holds a level-3 tarification object and an optional request and returns both unchanged: the
 * request through the Demande property, and the tarification, typed only as object, through
 * GetTarificationDeNiveau3.
 */
using Pribenia.Tortetec.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    [InversionOfControlComponent(ServiceType = ComponentServiceType.KeepOnlyOnePublicContract)]
    public class MoteurFinancierContextProvider : IMoteurFinancierContextProvider
    {
        private readonly TL3Tarification _tarification;
        private readonly IDemande _demande;

        /// <summary>
        /// The parameterless form passes a null request and a newly built TL3Tarification, so
        /// Demande then returns null.
        /// </summary>
        public MoteurFinancierContextProvider() : this(null, new TL3Tarification())
        {
        }

        public MoteurFinancierContextProvider(IDemande demande, TL3Tarification tl3Tarification)
        {
            _tarification = tl3Tarification;
            _demande = demande;
        }

        public IDemande Demande
        {
            get { return _demande; }
        }

        public object GetTarificationDeNiveau3()
        {
            return _tarification;
        }
    }
}
