/*
 * Handles changes to the DeclarationEtatSanteNonCertifiee flag, a nullable bool, on the
 * contractant, co-contractant or caution of a demande. The class supplies only what the base class
 * asks for: where the flag lives on each tiers and a null default. TryConvertValue is not
 * overridden here, so converting the incoming value is left to the inherited behaviour.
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
    public class DeclarationEtatSantePropertyChanger : PropertyChangerTiersUniquePropertyBase<bool?>
    {
        public DeclarationEtatSantePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides de PropertyChangerTiersPropertyBase

        /// <summary>
        /// The three expressions differ only by the tiers they go through, and the value is boxed
        /// to object to fit the shared signature.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.DeclarationEtatSanteNonCertifiee; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.DeclarationEtatSanteNonCertifiee; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.DeclarationEtatSanteNonCertifiee; }
        }

        /// <summary>
        /// Null rather than false, so the default can be told apart from an explicit false.
        /// </summary>
        protected override bool? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        #endregion
    }
}
