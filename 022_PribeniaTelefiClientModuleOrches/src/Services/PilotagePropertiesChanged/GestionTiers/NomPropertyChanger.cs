/*
 * Handles a change of a tiers' Nom for one role of a demande, with an empty string as the default.
 * When the contractant's name changes and the contractant is married, CompleteChange copies that
 * name to the co-contractant and to the caution. Each copy happens only if that party is active
 * and in a couple with the contractant. Changes on the co-contractant or caution instead map
 * dirigeant data between those two roles, and every role ends with the shared libelle refresh.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with a transient lifecycle and exposed through its interfaces as an
    /// IPropertyChanger.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interfaces, typeof(IPropertyChanger))]
    public class NomPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public NomPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// These three paths tell the base class which Nom member belongs to each role.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Nom;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Nom;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Nom;

        /// <summary>
        /// Roles are tested in order contractant, co-contractant, caution, and only the first
        /// matching branch runs.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Propagation depends on the contractant's own marital status, so an unmarried
                // contractant's new name stays on the contractant only.
                if (ReferentielRepository.SituationFamiliales.EstMarie(demande.Contractant.SituationFamiliale))
                {
                    // Both flags are required: an active co-contractant who is not in a couple
                    // with the contractant keeps their own Nom.
                    if (demande.CoContractant.EstActive && demande.CoContractant.EstEnCoupleAvecContractant)
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Nom, demande, demande.Contractant.Nom);
                    }
                    // This check is independent of the co-contractant one, so both parties can
                    // receive the contractant's name in the same change.
                    if (demande.Caution.EstActive && demande.Caution.EstEnCoupleAvecContractant)
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Nom, demande, demande.Contractant.Nom);
                    }
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // A co-contractant name change feeds the caution's dirigeant data.
                CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                CommonCheckAndChange.CautionDirigeantMapToCoContractantDirigeant(ref result, demande);
            }

            // Runs for every role, whichever branch above was taken.
            CommonCheckAndChange.TiersLibelleCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// The default is an empty string rather than null.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }
    }
}
