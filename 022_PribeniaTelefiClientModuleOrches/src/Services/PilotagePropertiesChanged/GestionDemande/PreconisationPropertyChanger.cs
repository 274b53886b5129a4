/*
 * Handles changes to the Preconisation text of an IDemande through the single-property base.
 * Besides naming the property and its default, it overrides conversion so that an incoming value
 * is accepted only when it casts to string.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    /// <summary>
    /// Registered under IPropertyChanger with the same lifecycle and service type as the other
    /// changers in this folder.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class PreconisationPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        #region Constructor & Destructor

        public PreconisationPropertyChanger(IServiceLocator serviceLocator,
                                            IReferentielRepository referentielRepository,
                                            ConverterServices converterServices,
                                            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion
        #region Méthodes d'instance locale

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return demande => demande.Preconisation; }
        }

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default value is an empty string, not null.
            return "";
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out string outputValue)
        {
            // Both the success flag and the output come straight from TryCast. An input that
            // cannot be cast to string makes this method return false, which reports the value as
            // not convertible.
            return inputValue.TryCast(out outputValue);
        }

        #endregion
    }
}
