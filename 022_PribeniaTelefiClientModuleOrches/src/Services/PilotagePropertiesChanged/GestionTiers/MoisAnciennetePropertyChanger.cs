/*
 * Handles changes to a tiers' seniority in months, a nullable int, on the contractant,
 * co-contractant or caution of a demande. Beside the three property expressions and a null
 * default, it takes an AncienneteCalculateur from the container. In CompleteChange it calls
 * CalculDateDebutSituationPro on that calculator with the same result, demande and role.
 * TryConvertValue is not overridden, so input conversion is inherited.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Customized, typeof(IPropertyChanger))]
    public class MoisAnciennetePropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        /// <summary>
        /// Set once in the constructor and used by every CompleteChange call on this instance.
        /// </summary>
        private readonly AncienneteCalculateur _ancienneteCalculateur;
        public MoisAnciennetePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange,
            AncienneteCalculateur ancienneteCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A missing calculator fails at construction instead of at the first CompleteChange
            // call.
            if (ancienneteCalculateur == null) throw new ArgumentNullException("ancienneteCalculateur");
            _ancienneteCalculateur = ancienneteCalculateur;
        }

        #region Overrides de PropertyChangerTiersUniquePropertyBase

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.MoisAnciennete; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.MoisAnciennete; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.MoisAnciennete; }
        }

        /// <summary>
        /// Null for any demande or role.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// result is passed on by ref, so whatever the calculator does to it is what the caller of
        /// CompleteChange gets back.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            _ancienneteCalculateur.CalculDateDebutSituationPro(ref result, demande, roleTiers);
        }

        #endregion
    }
}
