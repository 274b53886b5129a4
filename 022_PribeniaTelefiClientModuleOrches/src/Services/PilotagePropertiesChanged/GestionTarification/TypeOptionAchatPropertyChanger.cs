/*
 * Maintains the purchase-option type, a referential value identified by its code. Input is
 * resolved through ReferentielRepository.TypesOptionAchat, and the default is always that
 * repository's Montant entry. No CompleteChange override is declared here, so this class adds no
 * cascade to other properties.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ServiceAsSpecificInterface, typeof(IPropertyChanger))]
    public class TypeOptionAchatPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, ITypeOptionAchat>
    {
        /// <summary>
        /// Needs no dependency beyond those of the base class, so there is no extra null check.
        /// </summary>
        public TypeOptionAchatPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.TypeOptionAchat;

        /// <summary>
        /// Code path of the option type, paired with PropertyExpression.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Tarif.TypeOptionAchat.Code;

        /// <summary>
        /// The demande is not read: every demande gets the same Montant default.
        /// </summary>
        protected override ITypeOptionAchat GetDefaultValue(IDemande demande)
        {
            // Type "Montant" systematique
            return ReferentielRepository.TypesOptionAchat.Montant;
        }

        /// <summary>
        /// Succeeds only when TypesOptionAchat.TryGet finds the input; otherwise false is returned.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out ITypeOptionAchat outputValue)
        {
            return ReferentielRepository.TypesOptionAchat.TryGet(inputValue, out outputValue);
        }
    }
}
