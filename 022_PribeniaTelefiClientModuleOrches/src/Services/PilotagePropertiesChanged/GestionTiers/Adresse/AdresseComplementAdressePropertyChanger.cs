/*
 * Applies a change to the address complement field of a party's address on a demande, for the
 * contractant, co-contractant or caution role. The expression properties map each role to its own
 * ComplementAdresse path. CompleteChange adds follow-up steps after the value is applied, and
 * GetDefaultValue gives an empty string as the fallback.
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
    public class AdresseComplementAdressePropertyChanger : PropertyChangerTiersUniquePropertyBase<String>
    {
        public AdresseComplementAdressePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Adresse.ComplementAdresse; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Adresse.ComplementAdresse; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Adresse.ComplementAdresse; }
        }

        /// <summary>
        /// Unlike the postal code changer, this method leaves the city alone. Only the role decides
        /// whether the profession step runs.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // The caution dirigeant profession is refreshed only when the changed party is the
                // contractant; co-contractant and caution changes skip it.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }

            // The dirigeant information step runs for every role after any contractant-only work.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// An empty string, not null, is the fallback for this text field.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return String.Empty;
        }
    }
}
