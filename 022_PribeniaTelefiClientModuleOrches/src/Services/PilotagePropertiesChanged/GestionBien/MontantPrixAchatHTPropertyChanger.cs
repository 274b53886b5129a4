/*
 * Handles changes to the asset's pre-tax purchase price. Input must arrive as a string and is
 * parsed into a nullable double through ConverterServices. A change completes only when the asset
 * configuration is marked as configured, and
 * PiloteBienConfigurateurModele.PrixAchatHTCompleteChange then handles the follow-up.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class MontantPrixAchatHTPropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		private readonly TaxeCalculateur TaxeCalculateur;
		private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

		public MontantPrixAchatHTPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			PiloteBienConfigurateurModele = piloteBienConfigurateurModele;

			if (taxeCalculateur == null)
			{
				throw new ArgumentNullException("taxeCalculateur");
			}

			this.TaxeCalculateur = taxeCalculateur;
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.Bien.MontantPrixAchatHT; }
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			// On a request whose configuration is not set up, the change throws instead of
			// completing; the message limits this edit to the Bien02Auto screen.
			if (!demande.MetaDonneesConfigurationBien.EstConfigure)
			{
				throw new NotImplementedException("La modification du prix d'achat HT n'est possible que sur l'écran Bien02Auto !");
			}

			PiloteBienConfigurateurModele.PrixAchatHTCompleteChange(ref result, demande);
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			return null;
		}

		protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
		{
			// Set first so every early return leaves null in the out parameter.
			outputValue = null;

			string objetValue;
			// When TryCast reports that the input is not a string, the conversion fails without
			// calling the parser.
			if (!inputValue.TryCast(out objetValue))
			{
				return false;
			}

			outputValue = this.ConverterServices.StringToDoubleNullable(objetValue);

			// A string the converter turns into null counts as a failed conversion here, not as a
			// cleared price; only a value that parses successfully returns true.
			if (!outputValue.HasValue)
			{
				return false;
			}

			return true;
		}
	}
}
