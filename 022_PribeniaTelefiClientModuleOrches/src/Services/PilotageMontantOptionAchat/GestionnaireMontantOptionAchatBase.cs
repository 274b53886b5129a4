/*
 * Shared base for the option-amount handlers. It holds the referential repository that subclasses
 * query in their selection test, and rejects a null one at construction. It declares the two
 * operations each handler pairs: a predicate saying whether it applies to a request, and a setter
 * that writes the option amounts into it.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    public abstract class GestionnaireMontantOptionAchatBase : IGestionnaireMontantOptionAchat
    {
        #region Properties

        protected readonly IReferentielRepository ReferentielRepository;

        #endregion Properties

        #region Constructors

        protected GestionnaireMontantOptionAchatBase(IReferentielRepository referentielRepository)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            ReferentielRepository = referentielRepository;
        }

        #endregion Constructors

        #region Interfaces

        public abstract void DefinitMontantOptionAchat(IDemande demande, PropertyChangerResult result);

        public abstract bool EstGestionnaireMontantOptionAchat(IDemande demande);

        #endregion Interfaces
    }
}
