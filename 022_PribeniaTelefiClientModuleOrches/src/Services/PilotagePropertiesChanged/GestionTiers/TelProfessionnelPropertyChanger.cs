/*
 * Lets a party's professional telephone number be set as plain text, with no referentiel lookup.
 * The class supplies only the three role paths and a default. It overrides neither TryConvertValue
 * nor CompleteChange.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;

/// <summary>
/// Registered like the other changers as one shared IPropertyChanger.
/// </summary>
[InversionOfControlComponent(componentLifeCycle: ComponentLifeCycle.Singleton, componentServiceType: ComponentServiceType.Injection, typeof(IPropertyChanger))]
public class TelProfessionnelPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
{
    public TelProfessionnelPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
		: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
	{
	}
	/// <summary>
	/// One path per role; unlike the referentiel-backed changers, there is no separate Code path.
	/// </summary>
	protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        => d => d.Caution.TelephoneProfessionnel;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        => d => d.CoContractant.TelephoneProfessionnel;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        => d => d.Contractant.TelephoneProfessionnel;

    /// <summary>
    /// The default is an empty string rather than null, for every role.
    /// </summary>
    protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => string.Empty;

}
