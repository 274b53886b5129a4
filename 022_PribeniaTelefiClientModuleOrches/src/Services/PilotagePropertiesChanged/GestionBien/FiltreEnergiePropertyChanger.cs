/*
 * Handles changes to the energy chosen in the model search filter and resolves input through the
 * referential's Energies container. Unlike the other filter changers, its completion step first
 * clears the eco-tax and super-malus amounts on the asset and raises the flag asking for an
 * eco-tax computation. Only after that does it run the shared filter completion.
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
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class FiltreEnergiePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IEnergie>
	{
		public FiltreEnergiePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.FiltreRechercheModele.Energie; }
		}

		protected override Expression<Func<IDemande, object>> PropertyExpressionCode
		{
			get { return d => d.FiltreRechercheModele.Energie.Code; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			//on vide les montants pilotes par le back
			result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
			result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);


			// The flag is set before the shared step runs, so that step already sees
			// DoitCalculerEcotaxe as true. Each of these changes goes through
			// ChangePropertyWithNotificationIfNecessary, the same helper the other changers use.
			result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
			CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
		}

		/// <summary>
		/// There is no default energy, so a reset leaves the filter without one, unlike the base
		/// model changer, which falls back to a standard entry.
		/// </summary>
		protected override IEnergie GetDefaultValue(IDemande demande)
		{
			return null;
		}

		protected override bool TryConvertValue(IDemande demande, object inputValue, out IEnergie outputValue)
		{
			// Uses the same cast-and-lookup pattern as the base model changer; the TryGet result
			// alone decides whether the conversion succeeded.
			return ((IRefObjectContainer<string, string, IEnergie>)ReferentielRepository.Energies).TryGet(inputValue, out outputValue);
		}
	}
}
