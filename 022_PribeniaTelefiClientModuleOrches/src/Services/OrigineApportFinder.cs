/*
 * Singleton component that receives an IReferentielRepository by constructor injection and keeps
 * it in a readonly field; the shown class has no members beyond this constructor.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class OrigineApportFinder
    {
        private readonly IReferentielRepository ReferentielRepository;

        public OrigineApportFinder(IReferentielRepository referentielRepository)
        {
            // A null repository is rejected at construction, so the field is never null once an
            // instance exists.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            ReferentielRepository = referentielRepository;
        }
    }
}
