/*
 * Handles edits to the first address line of one party on a request: the contractant, the
 * co-contractant or the caution. The three expressions point the shared single-party base at that
 * field for each role, and an empty string is the default. After a change, CompleteChange calls
 * UpdateProfessionCautionDirigeant only when the contractant was edited. It then runs the
 * director-information completion for every role, on the same result.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    /// <summary>
    /// Registered with the container under IPropertyChanger rather than its concrete type, like the
    /// other changers in this folder.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, typeof(IPropertyChanger))]
    public class AdresseAdresse1PropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public AdresseAdresse1PropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// One path per role, written as expression trees, which lets a consumer read the member
        /// path as well as evaluate it.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Adresse.Adresse1;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Adresse.Adresse1;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Adresse.Adresse1;

        protected override string GetDefaultValue(IDemande demande,
                                                  IRoleTiers roleTiers)
        {
            // The default for this text field is an empty string, not null.
            return string.Empty;
        }

        protected override void CompleteChange(ref PropertyChangerResult result,
                                               IDemande demande,
                                               IRoleTiers roleTiers)
        {
            // Only a change made on the contractant triggers the profession update; other roles go
            // straight to the director-information step.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result,
                                                                      demande);
            }

            // Runs for every role, after the contractant-only step when that applies. It writes
            // into the same result passed by ref, so its changes reach the caller.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result,
                                                                    demande,
                                                                    roleTiers);
        }
    }
}
