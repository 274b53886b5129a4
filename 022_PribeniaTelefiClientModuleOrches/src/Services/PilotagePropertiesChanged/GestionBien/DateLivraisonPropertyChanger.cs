/*
 * Handles the request's Bien.DateLivraison property as a nullable DateTime on top of
 * PropertyChangerUniquePropertyBase. A new value is accepted only when it is a string that
 * ConverterServices turns into a date. TryConvertValue rejects anything else, and the default is
 * null. The class is registered as a SingleInstance IPropertyChanger.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class DateLivraisonPropertyChanger : PropertyChangerUniquePropertyBase<DateTime?>
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public DateLivraisonPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, IApplicationDateTime applicationDateTime)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Fails at construction when no IApplicationDateTime is supplied.
            ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException(nameof(applicationDateTime));
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.DateLivraison;

        protected override DateTime? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        /// <summary>
        /// Returns true only for a string input that StringToDateTimeNullable converts to a value.
        /// For example, a boxed DateTime fails at the cast and returns false, and a string the
        /// converter maps to null also returns false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out DateTime? outputValue)
        {
            // Set first so that every false return leaves outputValue null.
            outputValue = null;

            if(!inputValue.TryCast<string>(out _))
            {
                return false;
            }
            // The converter receives the original object, not the cast result; the TryCast above
            // only acts as a type gate.
            outputValue = ConverterServices.StringToDateTimeNullable(inputValue);
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
