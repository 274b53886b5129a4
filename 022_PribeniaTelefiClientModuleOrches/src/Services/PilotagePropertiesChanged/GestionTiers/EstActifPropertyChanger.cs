/*
 * Keeps the active flag of a co-contractor or guarantor on an IDemande, and clears that party's
 * monthly income when the party ends up inactive. The base class is given one expression path per
 * role, none for the contractor, and a false default. CompleteChange then applies the income
 * reset.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;

using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Interfaces.Modules.OrchestrationTarification.Objects;
using Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Interfaces.Modules.ServicesMetier.Services;

[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.TelefiService, typeof(IPropertyChanger))]
public class EstActifPropertyChanger : PropertyChangerTiersUniquePropertyBase<bool>
{
    public EstActifPropertyChanger(
        IServiceLocator serviceLocator,
        IReferentielRepository referentielRepository,
        ConverterServices converterServices,
        PropertyChangerCommonCheckAndChange commonCheckAndChange)
        : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
    {
    }

    protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.EstActive;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.EstActive;

    /// <summary>
    /// No contractor expression is given, so only the co-contractor and guarantor paths exist for
    /// this flag.
    /// </summary>
    protected override Expression<Func<IDemande, object>>? ContractantPropertyExpression => null;

    protected override bool GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => false;

    protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
    {
        // This reads the flag as it now stands on demande. For example, a co-contractor left
        // inactive gets Revenus.MontantMensuel set to 0D. Turning the flag back on restores
        // nothing, and any other role changes nothing.
        if (this.ReferentielRepository.RolesTiers.EstCoContractant(roleTiers) && !demande.CoContractant.EstActive)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Revenus.MontantMensuel, demande, 0D);
        }
        else if (this.ReferentielRepository.RolesTiers.EstCaution(roleTiers) && !demande.Caution.EstActive)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Revenus.MontantMensuel, demande, 0D);
        }
    }
}
