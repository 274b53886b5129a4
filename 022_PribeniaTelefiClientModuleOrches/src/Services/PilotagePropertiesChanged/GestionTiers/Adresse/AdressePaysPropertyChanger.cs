/*
 * Applies a country chosen from the Pays referentiel to a party's address, for the contractant,
 * co-contractant or caution role. Unlike the text fields, the value is an IPays object. Each role
 * has two paths: one to the object and one to its Code. TryConvertValue turns the raw input into
 * an IPays through the repository lookup. CompleteChange then clears the typed city and postal
 * code of the affected role and always finishes with the dirigeant step. The fallback value is
 * null.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ConcreteTypeOnly, typeof(IPropertyChanger))]
    public class AdressePaysPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<String, String, IPays>
    {
        public AdressePaysPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Adresse.Pays; }
        }

        /// <summary>
        /// The Code expressions reach through the Pays object to its Code, alongside the paths to
        /// the object itself.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.Adresse.Pays.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Adresse.Pays; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.Adresse.Pays.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Adresse.Pays; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.Adresse.Pays.Code; }
        }

        /// <summary>
        /// These are three separate if statements, not an else-if chain, so a role that passes more
        /// than one check has each matching branch applied in turn.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // A new country resets the typed city and postal code of the contractant to empty
                // strings, passed as explicit values.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.VilleSaisie, demande, String.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.CodePostalSaisi, demande, String.Empty);

                // The contractant's profession update runs after both typed fields are cleared.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }

            if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // The co-contractant's typed city and postal code are cleared in the same way,
                // without the profession update.
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.VilleSaisie, demande, String.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.CodePostalSaisi, demande, String.Empty);
            }

            if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // The caution's typed city and postal code are cleared in the same way.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.VilleSaisie, demande, String.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.CodePostalSaisi, demande, String.Empty);
            }

            // The dirigeant step runs for every role after the clearing.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// A null fallback means no country object is set when no value applies.
        /// </summary>
        protected override IPays GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// The return value is the result of the Pays lookup. The outputValue that TryGet fills in
        /// is handed back unchanged.
        /// </summary>
        protected override Boolean TryConvertValue(IDemande demande, IRoleTiers roleTiers, Object inputValue, out IPays outputValue)
        {
            return ReferentielRepository.Pays.TryGet(inputValue, out outputValue);
        }
    }
}
