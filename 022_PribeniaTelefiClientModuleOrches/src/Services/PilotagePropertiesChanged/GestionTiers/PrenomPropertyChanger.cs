/*
 * Handles a change of a tiers' Prenom for one role of a demande, with an empty string as the
 * default. Unlike the Nom changer, the new first name is never copied to other parties. A
 * co-contractant or caution change maps dirigeant data between those two roles. Every role,
 * contractant included, then gets the shared libelle refresh.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with a transient lifecycle and exposed through its interfaces as an
    /// IPropertyChanger.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interfaces, typeof(IPropertyChanger))]
    public class PrenomPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public PrenomPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// One Prenom path per role is given to the base class.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Prenom;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Prenom;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Prenom;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // A contractant change skips the dirigeant mapping entirely and goes straight to the
            // libelle refresh.
            if (!ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                {
                    // A co-contractant change is mirrored to the caution's dirigeant data.
                    CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
                }
                else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                {
                    // A caution change is mirrored the other way, to the co-contractant.
                    CommonCheckAndChange.CautionDirigeantMapToCoContractantDirigeant(ref result, demande);
                }
            }

            // Shared final step for every role.
            CommonCheckAndChange.TiersLibelleCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// The default is an empty string rather than null.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }
    }
}
