/*
 * Handles DureeSouhaitee as a nullable int that defaults to null, and also declares Tarif.Duree as
 * a property it supports. After each change it re-notifies BudgetSouhaitee and runs
 * GereFlagDossierScrivener on the same result. This mirrors BudgetSouhaiteePropertyChanger, which
 * re-notifies DureeSouhaitee.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class DureeSouhaiteePropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        public DureeSouhaiteePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.DureeSouhaitee;

        /// <summary>
        /// The duration typed on the pricing detail screen (the file's duration) is taken as the
        /// desired duration too, so it reprices and is checked against the policy the same way.
        /// </summary>
        public override IEnumerable<Expression<Func<IDemande, object>>> GetSupportedPropertiesExpression()
        {
            // The changer's own expression is yielded first, then Tarif.Duree, so one changer
            // serves both paths.
            yield return PropertyExpression;
            yield return d => d.Tarif.Duree;
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The budget is refreshed before the shared flag step, so the flag logic runs with
            // that notification already in the result.
            result.ChangePropertyWithNotificationIfNecessary(d => d.BudgetSouhaitee, demande);
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        protected override int? GetDefaultValue(IDemande demande)
        {
            // The default is null, with no duration value.
            return null;
        }
    }
}
