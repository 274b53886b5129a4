/*
 * Handles changes to a tiers' company creation date, held as a nullable DateTime, on the
 * contractant, co-contractant or caution of a demande. The three expression properties point the
 * base class at the same field on each tiers. The default is null. TryConvertValue accepts only
 * string input that ConverterServices turns into a date.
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
    /// The attribute registers the class with the container as an IPropertyChanger with a
    /// per-request life cycle, so each request gets its own instance.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Customized, typeof(IPropertyChanger))]
    public class DateCreationEntreprisePropertyChanger : PropertyChangerTiersUniquePropertyBase<DateTime?>
    {
        public DateCreationEntreprisePropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository,
            ConverterServices converterServices, 
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides de PropertyChangerTiersPropertyBase

        /// <summary>
        /// There is one expression per tiers role, and each boxes the field to object so all three
        /// fit the same Expression&lt;Func&lt;IDemande, object&gt;&gt; signature.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.DateCreationEntreprise; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.DateCreationEntreprise; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.DateCreationEntreprise; }
        }

        /// <summary>
        /// Null whatever demande or role is passed.
        /// </summary>
        protected override DateTime? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Returns false when the TryCast to string fails, and also when the converter yields no
        /// date; for example, text the converter cannot read leaves outputValue null and returns
        /// false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out DateTime? outputValue)
        {
            // Set first, so every false return leaves outputValue null.
            outputValue = null;
            string strVal;
            if (!inputValue.TryCast(out strVal)) return false;
            outputValue = ConverterServices.StringToDateTimeNullable(inputValue);

            if (!outputValue.HasValue) return false;

            return true;
        }

        #endregion
    }
}
