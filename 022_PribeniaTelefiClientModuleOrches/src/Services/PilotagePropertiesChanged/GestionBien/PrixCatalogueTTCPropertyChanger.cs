/*
 * Handles changes to the tax-inclusive catalogue price entered in the model search filter. The
 * price is a nullable double, a reset yields null, and each change runs the shared
 * BienFiltreCompleteChange step like the other filter changers.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class PrixCatalogueTTCPropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		public PrixCatalogueTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			// The price lives on the filter object, not on Bien, which is why the filter
			// completion step follows the change rather than an asset-side computation.
			get { return d => d.FiltreRechercheModele.PrixCatalogueTTC; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			return null;
		}
	}
}
