/*
 * Handles changes to a tiers' employee count, a nullable int held in NbEmploye, on the
 * contractant, co-contractant or caution of a demande. It gives the base class only the field
 * location on each tiers and a null default. TryConvertValue is not overridden, so converting the
 * incoming value is inherited.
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
    public class NombreEmployePropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        public NombreEmployePropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository, 
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }
      
        #region Overrides de PropertyChangerTiersPropertyBase

        /// <summary>
        /// The three expressions differ only by the tiers they go through, and each boxes the value
        /// to object to fit the shared signature.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.NbEmploye; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.NbEmploye; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.NbEmploye; }
        }

        /// <summary>
        /// Null, so no employee count is assumed when none is given.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        #endregion
    }
}
