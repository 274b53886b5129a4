/*
 * Groups beneficial owners as a list of natural persons plus one legal entity, with a nullable
 * type.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IBeneficiairesEffectifs
    {
        /// <summary>
        /// Null means no type has been set.
        /// </summary>
        Nullable<TypeBeneficiairesEffectifs> Type { get; set; }
        /// <summary>
        /// Get-only list, so callers add or remove entries on it instead of replacing it.
        /// </summary>
        List<IBeneficiaireEffectifPersonnePhysique> BeneficiairesEffectifsPersonnesPhysiques { get; }
        IBeneficiaireEffectifPersonneMorale BeneficiaireEffectifPersonneMorale { get; }
    }
}
