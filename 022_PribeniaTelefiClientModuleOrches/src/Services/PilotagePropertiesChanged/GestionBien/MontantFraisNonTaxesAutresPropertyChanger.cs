/*
 * Handles changes to the "other" non-taxed fees amount kept in the asset configuration metadata.
 * After the change it delegates to PiloteBienConfigurateurModele.CalculMontantFraisNonTaxes, the
 * same call the Carburant and CarteGrise fee changers make. Editing any one of the three amounts
 * therefore runs the same non-taxed fees computation.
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
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class MontantFraisNonTaxesAutresPropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		/// <summary>
		/// This injected collaborator owns the non-taxed fees computation and lives as long as this
		/// singleton.
		/// </summary>
		private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

		public MontantFraisNonTaxesAutresPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			// A null collaborator fails at construction instead of surfacing later as a null
			// reference inside CompleteChange.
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
			get { return d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres; }
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			// A reset clears the amount to null rather than setting it to zero.
			return null;
		}
	}
}
