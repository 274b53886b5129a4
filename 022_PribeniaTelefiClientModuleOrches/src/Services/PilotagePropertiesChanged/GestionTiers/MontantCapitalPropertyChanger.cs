/*
 * Handles changes to a tiers' capital amount, a nullable double, on the contractant,
 * co-contractant or caution of a demande. The three expressions locate the amount on each tiers.
 * The default is zero rather than null. TryConvertValue accepts only a string that
 * ConverterServices parses to a number.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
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
    public class MontantCapitalPropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        public MontantCapitalPropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository,
            ConverterServices converterServices, 
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides de PropertyChangerTiersUniquePropertyBase

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return demande => demande.Caution.MontantCapital; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return demande => demande.CoContractant.MontantCapital; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return demande => demande.Contractant.MontantCapital; }
        }

        /// <summary>
        /// Zero, unlike the null default of MontantChargeImmobilierePropertyChanger; the int
        /// literal converts implicitly to a double? of 0.0.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return 0;
        }

        /// <summary>
        /// Example: a string that StringToDoubleNullable turns into 1500 gives outputValue 1500 and
        /// true. Input that is not a string, or text the converter returns null for, gives null and
        /// false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out double? outputValue)
        {
            outputValue = null;
            string strVal;
            if (!inputValue.TryCast(out strVal)) return false;
            outputValue = ConverterServices.StringToDoubleNullable(strVal);
            // A null from the converter is reported as a failed conversion instead of a successful
            // null.
            if (!outputValue.HasValue) return false;

            return true;
        }

        #endregion
    }
}
