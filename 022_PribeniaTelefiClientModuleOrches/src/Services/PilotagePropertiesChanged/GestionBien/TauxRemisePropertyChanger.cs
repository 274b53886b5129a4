/*
 * Handles changes to the discount rate stored in the asset configuration metadata. Each change
 * goes to PiloteBienConfigurateurModele.TauxRemiseCompleteChange, which receives the same result
 * by reference, as the fee amount changers pass theirs. A reset yields zero rather than null,
 * unlike the amount changers in this folder.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
	public class TauxRemisePropertyChanger : PropertyChangerUniquePropertyBase<double?>
	{
		/// <summary>
		/// This injected collaborator applies the consequences of a new discount rate and is kept
		/// for the singleton's lifetime.
		/// </summary>
		private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

		public TauxRemisePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PiloteBienConfigurateurModele piloteBienConfigurateurModele, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			// Checked at construction, so a missing collaborator fails when the container builds
			// the singleton rather than on the first rate change.
			if (piloteBienConfigurateurModele == null)
			{
				throw new ArgumentNullException("piloteBienConfigurateurModele");
			}

			PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
		}

		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
		{
			PiloteBienConfigurateurModele.TauxRemiseCompleteChange(ref result, demande);
		}

		protected override Expression<Func<IDemande, object>> PropertyExpression
		{
			get { return d => d.MetaDonneesConfigurationBien.TauxRemise; }
		}

		protected override double? GetDefaultValue(IDemande demande)
		{
			// A reset yields a defined rate of 0, so code reading TauxRemise afterwards gets 0.0
			// instead of an empty value.
			return 0;
		}
	}
}
