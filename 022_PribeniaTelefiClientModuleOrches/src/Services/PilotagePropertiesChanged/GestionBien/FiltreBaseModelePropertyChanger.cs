/*
 * Handles changes to the base model selected in the request's model search filter and resolves
 * incoming values against the referential's base model container. The overrides give the generic
 * referential base class four things: the path to the object and to its Code, the standard base
 * model as a fallback, a lookup-based conversion, and the completion step shared with the other
 * filter changers. The attribute registers it as a singleton under all its interfaces, so one
 * instance serves every request and it keeps only injected collaborators.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof (IPropertyChanger))]
	public class FiltreBaseModelePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IBaseModele>
	{
		public FiltreBaseModelePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.FiltreRechercheModele.BaseModele; }
		}

		/// <summary>
		/// Pairs with the object path above, pointing at the code of that same filter property
		/// rather than at the object itself.
		/// </summary>
		protected override Expression<Func<IDemande, object>> PropertyExpressionCode
		{
			get { return d => d.FiltreRechercheModele.BaseModele.Code; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
		}

		/// <summary>
		/// Unlike the energy, label and code changers, a reset falls back to a real referential
		/// entry instead of null.
		/// </summary>
		protected override IBaseModele GetDefaultValue(IDemande demande)
		{
			return ReferentielRepository.BaseModeleContainer.BaseModeleStandard;
		}

		protected override bool TryConvertValue(IDemande demande, object inputValue, out IBaseModele outputValue)
		{
			// The container is cast to the string-keyed generic interface so TryGet can take the
			// raw input, and its result is returned unchanged as the conversion outcome.
			return ((IRefObjectContainer<string, string, IBaseModele>)ReferentielRepository.BaseModeleContainer).TryGet(inputValue, out outputValue);
		}
	}
}
