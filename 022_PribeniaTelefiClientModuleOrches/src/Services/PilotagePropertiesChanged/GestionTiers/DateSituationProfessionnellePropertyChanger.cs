/*
 * Lets a party's professional-situation start date be set from text, and recomputes the derived
 * seniority afterwards. The three expression overrides give the base class the
 * DateDebutSituationPro path for each role. TryConvertValue turns the input into a nullable date.
 * CompleteChange passes the same result to the injected AncienneteCalculateur, so the recalculated
 * years and months join the same change.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;

/// <summary>
/// Registered as one shared IPropertyChanger instance.
/// </summary>
[InversionOfControlComponent(componentLifeCycle: ComponentLifeCycle.Singleton, componentServiceType: ComponentServiceType.Injection, typeof(IPropertyChanger))]
public class DateSituationProfessionnellePropertyChanger : PropertyChangerTiersUniquePropertyBase<DateTime?>
{
    /// <summary>
    /// Injected seniority calculator, held for the lifetime of this single instance.
    /// </summary>
    private readonly AncienneteCalculateur _ancienneteCalculateur;

    public DateSituationProfessionnellePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, AncienneteCalculateur ancienneteCalculateur)
		: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
	{
        _ancienneteCalculateur = ancienneteCalculateur;
	}
	protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        => d => d.Caution.DateDebutSituationPro;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        => d => d.CoContractant.DateDebutSituationPro;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        => d => d.Contractant.DateDebutSituationPro;

    protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
    {
        // Recomputes years and months for the role that changed. Passing result by reference adds
        // those changes to this one.
        _ancienneteCalculateur.CalculAnneesMois(ref result, demande, roleTiers);
    }

    /// <summary>
    /// The default of DateTime? is null, so the default is no date.
    /// </summary>
    protected override DateTime? GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => default;

    protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out DateTime? outputValue)
    {
        // Cleared first so that every false return leaves outputValue null.
        outputValue = null;
        // Input that is not a string is rejected here.
        if (!inputValue.TryCast(out string text))
            return false;
        outputValue = ConverterServices.StringToDateTimeNullable(inputValue);
        // A string that converts to no date counts as a failure, not as clearing the date.
        if (outputValue is null)
            return false;
        return true;
    }
}
