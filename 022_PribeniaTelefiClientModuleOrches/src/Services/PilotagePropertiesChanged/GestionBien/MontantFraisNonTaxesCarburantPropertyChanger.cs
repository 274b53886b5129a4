/*
 * Handles changes to the fuel non-taxed fees amount in the asset configuration metadata. Each
 * change ends with PiloteBienConfigurateurModele.CalculMontantFraisNonTaxes, the same computation
 * the Autres and CarteGrise fee changers trigger, so all three amounts feed one shared
 * calculation.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof (IPropertyChanger))]
	public class MontantFraisNonTaxesCarburantPropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		/// <summary>
		/// Holds the collaborator that performs the non-taxed fees computation, set once in the
		/// constructor.
		/// </summary>
		private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

		public MontantFraisNonTaxesCarburantPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			// A missing collaborator is rejected when the singleton is built, not on the first
			// fuel fee change.
			if (piloteBienConfigurateurModele == null)
			{
				throw new ArgumentNullException("piloteBienConfigurateurModele");
			}

			PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			PiloteBienConfigurateurModele.CalculMontantFraisNonTaxes(ref result, demande);
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant; }
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			// Null marks the amount as not entered after a reset, rather than storing zero.
			return null;
		}
	}
}
