/*
 * Handles the VendeurExterne.Email string of a demande. It supplies the property path and an
 * empty-string default, and takes the same four constructor dependencies it passes to its base.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.Specified, typeof(IPropertyChanger))]
    public class EmailVendeurExternePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public EmailVendeurExternePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The path reaches through VendeurExterne, so the email belongs to that object and not to
        /// the demande itself.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.VendeurExterne.Email;

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is empty rather than null and does not depend on the demande, so every
            // demande gets the same blank value.
            return string.Empty;
        }
    }
}
