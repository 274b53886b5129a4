/*
 * Handles a change of a tiers' NomJeuneFille by giving the base class that property for the
 * contractant, the co-contractant and the caution. It adds no follow-up changes and no conversion
 * of its own, and its default is an empty string.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    #region METHODS

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interfaces, typeof(IPropertyChanger))]
    public class NomJeuneFillePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        #region INTERNAL

        /// <summary>
        /// Dependencies are passed straight to the base, and this class keeps no state of its own.
        /// </summary>
        public NomJeuneFillePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.NomJeuneFille); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.NomJeuneFille); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.NomJeuneFille); }
        }

        /// <summary>
        /// An empty string rather than null is returned, so the default value is never null for any
        /// role.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return string.Empty;
        }

        #endregion
    }
}
