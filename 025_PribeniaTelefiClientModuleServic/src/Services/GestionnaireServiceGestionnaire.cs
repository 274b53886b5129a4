/*
 * Exposes the business service's lookup of the ServiceGestionnaire for a given user, management
 * company code, origin channel code and dealer concession. It forwards the call unchanged and adds
 * no error handling.
 */
using System.Reflection;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Common.Logging;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerRequest, 
        ComponentServiceType.LocalOnlyService
    )]
    public class GestionnaireServiceGestionnaire : IGestionnaireServiceGestionnaire
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        public GestionnaireServiceGestionnaire(IServiceMetierTelefi serviceMetierTelefi)
        {
            // A null service is rejected at construction, so GetServiceGestionnaire can call it
            // without a check.
            this.ServiceMetierTelefi = serviceMetierTelefi ?? throw new System.ArgumentNullException(nameof(serviceMetierTelefi));
        }

        public ServiceGestionnaire GetServiceGestionnaire(Utilisateur utilisateur, string codeSocieteGestion, string codeCanalOrigine, Concession apporteur)
        {
            // There is no validation or catch: the arguments reach the service as given, and its
            // exceptions reach the caller.
            return this.ServiceMetierTelefi.MontageDossierGetServiceGestionnaire(utilisateur, codeSocieteGestion, codeCanalOrigine, apporteur);
        }
    }
}
