/*
 * Handles a change of a tiers' RaisonSociale. The expressions select RaisonSociale for each of the
 * three roles, and the default is an empty string. CompleteChange updates the caution dirigeant's
 * profession only when the contractant changed. It then lets the shared helper complete the tiers
 * label for every role.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    #region METHODS

    [InversionOfControlComponent(ComponentLifeCycle.TRANSIENT, ComponentServiceType.INTERFACE, typeof(IPropertyChanger))]
    public class RaisonSocialePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        #region INTERNAL

        public RaisonSocialePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.RaisonSociale); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.RaisonSociale); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.RaisonSociale); }
        }

        /// <summary>
        /// Returning an empty string keeps the default non-null for every role.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return string.Empty;
        }

        protected override void CompleteChange(
            ref PropertyChangerResult result,
            IDemande demande,
            Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            // The profession update is tied to the contractant alone, so a co-contractant or
            // caution change skips it.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }

            // This call sits outside the if, so the label step runs for any role. When the
            // contractant is the one changed, it runs after the profession update.
            CommonCheckAndChange.TiersLibelleCompleteChange(ref result, demande, roleTiers);
        }

        #endregion
    }
}
