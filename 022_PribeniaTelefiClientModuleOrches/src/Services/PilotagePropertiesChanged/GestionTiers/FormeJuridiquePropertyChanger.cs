/*
 * Handles a change of a tiers' FormeJuridique by resolving the raw input against the referential
 * list of legal forms. For each of the contractant, co-contractant and caution, it gives the
 * referential base class two expressions: one for the IFormeJuridique object and one for its Code.
 * TryConvertValue turns the input into an IFormeJuridique through the repository. GetDefaultValue
 * yields none.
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
    #region METHODS

    /// <summary>
    /// Transient component exposed through IPropertyChanger. The base takes two string type
    /// arguments plus IFormeJuridique, the item type that conversion produces.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.TRANSIENT, ComponentServiceType.INTERFACE, typeof(IPropertyChanger))]
    public class FormeJuridiquePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IFormeJuridique>
    {
        #region INTERNAL

        public FormeJuridiquePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.FormeJuridique); }
        }

        /// <summary>
        /// The Code expression goes one step past the object expression, through FormeJuridique to
        /// its Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return (d => d.Caution.FormeJuridique.Code); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.FormeJuridique); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return (d => d.CoContractant.FormeJuridique.Code); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.FormeJuridique); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return (d => d.Contractant.FormeJuridique.Code); }
        }

        /// <summary>
        /// Null means no FormeJuridique is chosen by default, whatever the demande or role.
        /// </summary>
        protected override IFormeJuridique GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers, object inputValue, out IFormeJuridique outputValue)
        {
            // FormeJuridiques is cast to the string-keyed container interface so that TryGet can
            // take the raw input. The cast throws InvalidCastException if the object does not
            // implement that interface. TryGet's boolean and out value are passed back unchanged.
            return ((IRefObjectContainer<string, string, IFormeJuridique>)ReferentielRepository.FormeJuridiques).TryGet(inputValue, out outputValue);
        }

        #endregion
    }
}
