/*
 * Decides whether a service is mandatory under a price policy. It maps the service's
 * TypeApplicationPrestation to a third-party role through the referential repository. It then
 * looks for exactly one entry in the policy's mandatory list that pairs the service code with that
 * role.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent]
    public class PolitiquePrixService : IPolitiquePrixService
    {
        private readonly IReferentielRepository _referentielRepository;
        public PolitiquePrixService(IReferentielRepository referentielRepository)
        {
            this._referentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
        }

        #region IPolitiquePrixService

        public bool EstPrestationObligatoire(PolitiquePrix politiquePrix, IPrestationMetadata prestationMetadata)
        {
            // A policy without mandatory services returns false before any repository lookup.
            if (!politiquePrix.APrestationsObligatoires())
                return false;

            Bo.ETypeRoleTiers? roleTiers;
            // The role is tested as contractant, then co-contractant, then bien, and the first
            // match fixes it. A type that matches none of them is never mandatory.
            if (this._referentielRepository.TypesApplicationPrestation.EstContractant(prestationMetadata.TypeApplicationPrestation))
            {
                roleTiers = Bo.ETypeRoleTiers.Contractant;
            }
            else if (this._referentielRepository.TypesApplicationPrestation.EstCoContractant(prestationMetadata.TypeApplicationPrestation))
            {
                roleTiers = Bo.ETypeRoleTiers.CoContractant;
            }
            else if (this._referentielRepository.TypesApplicationPrestation.EstBien(prestationMetadata.TypeApplicationPrestation))
            {
                roleTiers = Bo.ETypeRoleTiers.Bien;
            }
            else
            {
                return false;
            }

            // Exactly one matching entry is required. Zero gives false, and so do two duplicate
            // entries with the same code and role.
            return politiquePrix.ListCodePrestationObligatoire.Count(p => p.CodePrestationCommerciale == prestationMetadata.Code && p.TypeRoleTiers == roleTiers) == 1;
        }
        #endregion
    }
}
