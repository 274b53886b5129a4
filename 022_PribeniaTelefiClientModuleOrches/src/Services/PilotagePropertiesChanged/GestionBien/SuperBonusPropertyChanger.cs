/*
 * Handles changes to the asset's SuperBonus flag, which defaults to false. When the flag is true
 * after a change, the completion step clears PrimeCasse; turning SuperBonus off leaves PrimeCasse
 * as it was.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof (IPropertyChanger))]
	public class SuperBonusPropertyChanger : PropertyChangerUniquePropertyBase<bool>
	{
		public SuperBonusPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return (d => d.Bien.SuperBonus); }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			// Example: with SuperBonus true, PrimeCasse becomes !true, which is false. With
			// SuperBonus false this branch is skipped, so the negation only ever writes false.
			if (demande.Bien.SuperBonus)
			{
				result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PrimeCasse, demande, !demande.Bien.SuperBonus);
			}
		}

		protected override bool GetDefaultValue(IDemande demande)
		{
			return false;
		}
	}
}
