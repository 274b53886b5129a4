/*
 * Handles the Tarif.AutreTiersPayeur flag of a demande as a bool property. It only supplies the
 * property path and a default of false, and takes the same four constructor dependencies it passes
 * to its base.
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
    public class AutreTiersPayeurPropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        public AutreTiersPayeurPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The body is a bool while the expression is typed to return object, so the flag is boxed
        /// in the expression tree.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.AutreTiersPayeur;

        protected override bool GetDefaultValue(IDemande demande)
        {
            // The constant default ignores the demande argument, so every demande gets false.
            return false;
        }
    }
}
