/*
 * Handles changes to RaisonSocialeEmployeur, a string, on the contractant, co-contractant or
 * caution of a demande. It supplies only the field on each tiers and an empty-string default.
 * TryConvertValue is not overridden, so conversion of the input is inherited.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with the container as an IPropertyChanger, one instance per request.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Customized, typeof(IPropertyChanger))]
    public class RaisonSocialeEmployeurPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public RaisonSocialeEmployeurPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides de PropertyChangerTiersPropertyBase

        /// <summary>
        /// Each expression names RaisonSocialeEmployeur on one tiers role, so the three must change
        /// together if the field is renamed.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.RaisonSocialeEmployeur; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.RaisonSocialeEmployeur; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.RaisonSocialeEmployeur; }
        }

        /// <summary>
        /// An empty string rather than null, unlike the nullable-value changers beside it, so the
        /// default is never a null reference.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }

        #endregion
    }
}
