/*
 * Applies a change to the street number of a party's address on a demande, for the contractant,
 * co-contractant or caution role. Each expression property selects the NumeroRue field under one
 * role. CompleteChange runs the follow-up steps after the value is set, and GetDefaultValue
 * returns an empty string.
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
    public class AdresseNumeroRuePropertyChanger : PropertyChangerTiersUniquePropertyBase<String>
    {
        public AdresseNumeroRuePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Adresse.NumeroRue; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Adresse.NumeroRue; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Adresse.NumeroRue; }
        }

        /// <summary>
        /// This follow-up is the same as in the address complement changer. The contractant-only
        /// profession update comes first, then the dirigeant step that runs for every role.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Skipped for the co-contractant and caution roles, so a change to their street
                // number leaves the caution dirigeant profession as it is.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }

            // Called for every role, after the contractant-only step.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// Returns an empty string as the fallback for this text field.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return String.Empty;
        }
    }
}
