/*
 * Groups a legal entity's beneficial owners: a list of natural persons, one legal-entity owner and
 * an optional type.
 */
using System;
using System.Collections.Generic;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Bénéficiaires effectifs d'un tiers personne morale.
    /// </summary>
    public class BeneficiairesEffectifsLocal : IBeneficiairesEffectifs
    {
        public BeneficiairesEffectifsLocal()
        {
            // Both members are created up front and have private setters. Consumers therefore add
            // to this list or edit this object instead of replacing them, and neither is ever
            // null.
            BeneficiairesEffectifsPersonnesPhysiques = new List<IBeneficiaireEffectifPersonnePhysique>();
            BeneficiaireEffectifPersonneMorale = new BeneficiaireEffectifPersonneMoraleLocal();
        }

        public Nullable<TypeBeneficiairesEffectifs> Type { get; set; }

        public List<IBeneficiaireEffectifPersonnePhysique> BeneficiairesEffectifsPersonnesPhysiques { get; private set; }

        public IBeneficiaireEffectifPersonneMorale BeneficiaireEffectifPersonneMorale { get; private set; }
    }
}
