/*
 * Handles changes to the VilleRCS of the contractant, co-contractant or caution of a demande. The
 * value is an IVilleRCS entry looked up in the referentiel, not a parsed value. Its referentiel
 * base needs two expressions per tiers: one for the stored object and one for that object's Code.
 * TryConvertValue looks the input up in ReferentielRepository.VillesRCS, so input TryGet does not
 * resolve fails conversion. The default is null.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;


namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with the container as an IPropertyChanger, one instance per request.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Customized, typeof(IPropertyChanger))]
    public class VilleRCSPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IVilleRCS>
    {
        public VilleRCSPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides of PropertyChangerTiersUniqueReferentielPropertyBase<string,string,IVilleRCS>

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.VilleRCS; }
        }

        /// <summary>
        /// Each ...ExpressionCode reaches the Code of the same city object that the matching plain
        /// expression selects, so both expressions of a pair must name the same tiers.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.VilleRCS.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.VilleRCS; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.VilleRCS.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.VilleRCS; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.VilleRCS.Code; }
        }

        /// <summary>
        /// Null, meaning no city is selected.
        /// </summary>
        protected override IVilleRCS GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Passes the raw input to TryGet without any cast, so what TryGet accepts decides what
        /// matches. outputValue is whatever TryGet produced, and the return value is its success
        /// flag.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IVilleRCS outputValue)
        {
            IVilleRCS result;
            var boolResult = ReferentielRepository.VillesRCS.TryGet(inputValue, out result);
            outputValue = result;
            return boolResult;
        }

        #endregion
    }
}
