/*
 * Applies a change to the typed postal code in a party's address on a demande, for whichever role
 * the party holds: contractant, co-contractant or caution. The three expression properties give
 * the path to that field under each role. CompleteChange then runs the follow-up work once the
 * value is set. That work touches the city of the same role and always ends with the shared
 * dirigeant step. GetDefaultValue supplies an empty string as the fallback.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ConcreteTypeOnly, typeof(IPropertyChanger))]
    public class AdresseCodePostalSaisiPropertyChanger : PropertyChangerTiersUniquePropertyBase<String>
    {
        public AdresseCodePostalSaisiPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The three expression properties point at the same CodePostalSaisi field and differ only
        /// in the role segment of the path.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Adresse.CodePostalSaisi; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Adresse.CodePostalSaisi; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Adresse.CodePostalSaisi; }
        }

        /// <summary>
        /// Because this is an else-if chain, at most one role branch runs, tested in the order
        /// contractant, co-contractant, caution; a role matching none of them skips straight to the
        /// dirigeant step.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Only a contractant change updates the caution dirigeant profession, and it does
                // so before the city is touched.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
                // Called with no value argument, unlike the country and city changers, which pass
                // the value to set. The city changer in turn rewrites CodePostalSaisi when Ville
                // changes, so the two fields are linked in both directions.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.Ville, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.Ville, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.Ville, demande);
            }

            // Runs for every role, including one that matched none of the branches above.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// Returns an empty string rather than null as the fallback for this text field.
        /// </summary>
        protected override String GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return String.Empty;
        }
    }
}
