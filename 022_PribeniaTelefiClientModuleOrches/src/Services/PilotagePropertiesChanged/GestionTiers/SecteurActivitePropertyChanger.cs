/*
 * Lets a party's activity sector be set from a referentiel code for the contractant,
 * co-contractant or caution. Paired object and Code paths for each role are given to the base
 * class. TryConvertValue resolves input against the SecteursActivite referentiel. This class has
 * no CompleteChange override. ContratTravailPropertyChanger also writes the same SecteurActivite
 * paths when a contract carries a default sector.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;

/// <summary>
/// One shared instance with no fields of its own.
/// </summary>
[InversionOfControlComponent(componentLifeCycle: ComponentLifeCycle.Singleton, componentServiceType: ComponentServiceType.Injection, typeof(IPropertyChanger))]
public class SecteurActivitePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string,string, ISecteur>
{
    public SecteurActivitePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
		: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
	{
	}
	/// <summary>
	/// Object path for the caution role. Each role is paired with a Code path on the same sector.
	/// </summary>
	protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        => d => d.Caution.SecteurActivite;

    /// <summary>
    /// Code of the caution's sector, paired with the object path above.
    /// </summary>
    protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        => d => d.Caution.SecteurActivite.Code;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        => d => d.CoContractant.SecteurActivite;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        => d => d.CoContractant.SecteurActivite.Code;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        => d => d.Contractant.SecteurActivite;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        => d => d.Contractant.SecteurActivite.Code;

    /// <summary>
    /// An unset sector is the default for every role.
    /// </summary>
    protected override ISecteur GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => null;

    /// <summary>
    /// Input is resolved through the same SecteursActivite referentiel that
    /// ContratTravailPropertyChanger uses for default sectors. The success flag from TryGet is
    /// returned unchanged.
    /// </summary>
    protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ISecteur outputValue)
        => ReferentielRepository.SecteursActivite.TryGet(inputValue, out outputValue);

}
