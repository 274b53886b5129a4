/*
 * Handles a change of civility for one tiers role (contractant, co-contractant or caution) of a
 * demande. The incoming value is resolved through the Civilites referential container, and
 * Monsieur is the fallback default. After the change, CompleteChange clears that role's
 * NomJeuneFille when its civility is not Madame. For co-contractant and caution it also maps
 * dirigeant data between those two roles, and it always ends by refreshing the tiers libelle
 * through the shared PropertyChangerCommonCheckAndChange helper.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with a transient lifecycle and exposed through its interfaces as an
    /// IPropertyChanger, alongside the other tiers changers in this folder.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interfaces, typeof(IPropertyChanger))]
    public class CivilitePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ICivilite>
    {
        /// <summary>
        /// All dependencies go straight to the base class; ReferentielRepository and
        /// CommonCheckAndChange used below come from there.
        /// </summary>
        public CivilitePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Each role gets two paths handed to the base: one to the civility object and one to its
        /// Code member.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Civilite;

        /// <summary>
        /// Code path for the caution, paired with the object path above.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.Civilite.Code;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Civilite;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.Civilite.Code;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Civilite;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode => d => d.Contractant.Civilite.Code;

        /// <summary>
        /// Roles are tested in order contractant, co-contractant, caution, and only the first match
        /// runs; a role matching none of them still reaches the libelle refresh at the end.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // The civility is read from the demande's contractant, not from the raw input
                // value.
                if (!ReferentielRepository.Civilites.EstMadame(demande.Contractant.Civilite))
                {
                    // A null target clears the maiden name, so switching the contractant to
                    // Monsieur, for example, leaves no NomJeuneFille behind.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.NomJeuneFille, demande, null);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (!ReferentielRepository.Civilites.EstMadame(demande.CoContractant.Civilite))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.NomJeuneFille, demande, null);
                }

                // Civility changes on the co-contractant are mirrored to the caution's dirigeant
                // data through the shared helper.
                CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (!ReferentielRepository.Civilites.EstMadame(demande.Caution.Civilite))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.NomJeuneFille, demande, null);
                }

                // Same mapping in the opposite direction, from caution to co-contractant.
                CommonCheckAndChange.CautionDirigeantMapToCoContractantDirigeant(ref result, demande);
            }
            // Runs for every role, after any clearing or mapping above.
            CommonCheckAndChange.TiersLibelleCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// The default ignores both the demande and the role and is always Monsieur.
        /// </summary>
        protected override ICivilite GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return ReferentielRepository.Civilites.Monsieur;
        }

        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ICivilite outputValue)
        {
            // The cast exposes TryGet on the raw object input, and its boolean result is returned
            // unchanged, so a value missing from the referential reports false.
            return ((IRefObjectContainer<string, string, ICivilite>)ReferentielRepository.Civilites).TryGet(inputValue, out outputValue);
        }
    }
}
