/*
 * Handles changes to the CYSATIX model code typed into the model search filter, a plain string
 * with no referential lookup. Like the other filter changers it finishes with the shared
 * BienFiltreCompleteChange step, and a reset leaves the code null.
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
	public class FiltreCodeModeleCYSATIXPropertyChanger : PropertyChangerUniquePropertyBase<string>
	{
		public FiltreCodeModeleCYSATIXPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.FiltreRechercheModele.CodeModeleCYSATIX; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			// This call is shared with the base model, energy, label and catalogue price changers,
			// so editing BienFiltreCompleteChange changes the follow-up for all of them at once.
			CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
		}

		protected override string GetDefaultValue(IDemande demande)
		{
			return null;
		}
	}
}
