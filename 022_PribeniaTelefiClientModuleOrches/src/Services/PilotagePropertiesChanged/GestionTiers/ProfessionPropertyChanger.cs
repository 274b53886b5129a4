/*
 * Ties the profession field of a demande's tiers into the shared property-changer base, which is
 * generic over string key, string code and IProfession. For each of the three roles (caution,
 * co-contractant, contractant) it supplies expressions that point at the profession and at its
 * Code. It returns no default profession. It turns an incoming value into an IProfession by
 * looking it up in the repository's profession list.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// The attribute registers this class against the IPropertyChanger service type.
    /// </summary>
    [InversionOfControlComponent(service1: typeof(IPropertyChanger))]
    public class ProfessionPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IProfession>
    {
        #region Constructors

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceLocator"></param>
        /// <param name="referentielRepository"></param>
        /// <param name="converterServices"></param>
        /// <param name="commonCheckAndChange"></param>
        public ProfessionPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Each role gets a pair of expressions rooted at IDemande: one for the whole profession
        /// object and one for its Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Profession; }
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.Profession.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Profession; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.Profession.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Profession; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.Profession.Code; }
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Returns null for every demande and role, so no profession is supplied by default.
        /// </summary>
        protected override IProfession GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue,
            out IProfession outputValue)
        {
            // The raw input value is the lookup key. The explicit cast throws InvalidCastException
            // if Professions does not implement this container interface. The bool result and
            // outputValue come directly from TryGet.
            return ((IRefObjectContainer<string, string, IProfession>)ReferentielRepository.Professions).TryGet(inputValue, out outputValue);
        }

        #endregion
    }
}
