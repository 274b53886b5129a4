/*
 * Handles changes to the free-text model label in the search filter. The value is stored as a
 * plain string with no lookup, a reset yields null, and each change runs the shared
 * BienFiltreCompleteChange step, so it triggers the same follow-up as the other filter fields.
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
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class FiltreLibelleModelePropertyChanger : PropertyChangerUniquePropertyBase<string>
	{
		public FiltreLibelleModelePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.FiltreRechercheModele.Libelle; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
		}

		protected override string GetDefaultValue(IDemande demande)
		{
			// A reset gives null rather than an empty string, unlike ReferenceVehicule, which
			// defaults to string.Empty.
			return null;
		}
	}
}
