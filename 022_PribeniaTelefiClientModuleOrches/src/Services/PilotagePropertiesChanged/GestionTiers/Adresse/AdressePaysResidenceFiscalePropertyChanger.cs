/*
 * Handles edits to the fiscal-residence country in a party's address, where the stored value is a
 * country object from the reference data. For each role it gives the referential base class two
 * paths: one to the country itself and one to its Code. Incoming values become IPays by a lookup
 * in the country repository, and there is no default country. The class adds no CompleteChange
 * step of its own, so no other party is touched here.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, typeof(IPropertyChanger))]
    public class AdressePaysResidenceFiscalePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IPays>
    {
        public AdressePaysResidenceFiscalePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Each role pairs the path to the country object with the path to that country's Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Adresse.PaysResidenceFiscale;

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.Adresse.PaysResidenceFiscale.Code;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Adresse.PaysResidenceFiscale;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.Adresse.PaysResidenceFiscale.Code;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Adresse.PaysResidenceFiscale;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode => d => d.Contractant.Adresse.PaysResidenceFiscale.Code;

        protected override IPays GetDefaultValue(IDemande demande,
                                                 IRoleTiers roleTiers)
        {
            // Null means no country is preselected for any role.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande,
                                                IRoleTiers roleTiers,
                                                object inputValue,
                                                out IPays outputValue)
        {
            // The lookup is left entirely to the country repository. Its result is the success
            // flag, and outputValue is whatever TryGet set, so an input that matches no country
            // reports false.
            return ReferentielRepository.Pays.TryGet(inputValue,
                                                     out outputValue);
        }
    }
}
