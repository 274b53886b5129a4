/*
 * Handles changes to the registration document non-taxed fees amount in the asset configuration
 * metadata. Each change is completed by PiloteBienConfigurateurModele.CalculMontantFraisNonTaxes,
 * the call shared with the Autres and Carburant fee changers, so whichever amount changes, the
 * same computation runs.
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
	public class MontantFraisNonTaxesCarteGrisePropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		/// <summary>
		/// Holds the collaborator that performs the non-taxed fees computation; it is assigned once
		/// and never replaced.
		/// </summary>
		private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

		public MontantFraisNonTaxesCarteGrisePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			// A null collaborator throws here instead of failing later inside CompleteChange.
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
			get { return d => d.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise; }
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			// A reset clears the amount to null instead of writing zero.
			return null;
		}
	}
}
