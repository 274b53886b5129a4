/*
 * Handles edits to the country of a tiers' professional address, where the value is an IPays
 * looked up in the referentiel rather than raw text. Next to each role's property expression it
 * exposes a second expression reaching that Pays's Code. TryConvertValue turns the input into an
 * IPays through ReferentielRepository.Pays. CompleteChange reads the role's current Pays from the
 * demande and, when it is not France, sets the typed-in city and postcode of that address to empty
 * strings.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.AdresseProfessionnelle
{
    /// <summary>
    /// Singleton exposed only as IPropertyChanger, so one shared instance serves every demande and
    /// keeps no per-demande state.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ExplicitlyDefinedTypes, typeof(IPropertyChanger))]
    public class AdresseProfessionnellePaysPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IPays>
    {
        public AdresseProfessionnellePaysPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.AdresseProfessionnelle.Pays;

        /// <summary>
        /// Each role gets a pair of expressions: one for the IPays object and one for its Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.AdresseProfessionnelle.Pays.Code;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.AdresseProfessionnelle.Pays;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.AdresseProfessionnelle.Pays.Code;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.AdresseProfessionnelle.Pays;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode => d => d.Contractant.AdresseProfessionnelle.Pays.Code;

        /// <summary>
        /// These are three separate ifs, not an else-if chain. Each checks its own role and reads
        /// that role's Pays from the demande. If France is selected or no role matches, nothing is
        /// changed. Example: a contractant whose professional Pays is not France gets VilleSaisie
        /// and CodePostalSaisi both set to string.Empty.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers) && !ReferentielRepository.Pays.EstFrance(demande.Contractant.AdresseProfessionnelle.Pays))
            {
                // The third argument supplies string.Empty as the value for the typed-in fields,
                // unlike the two-argument calls in the other changers.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
            }
            if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers) && !ReferentielRepository.Pays.EstFrance(demande.CoContractant.AdresseProfessionnelle.Pays))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
            }
            if (ReferentielRepository.RolesTiers.EstCaution(roleTiers) && !ReferentielRepository.Pays.EstFrance(demande.Caution.AdresseProfessionnelle.Pays))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
            }
        }

        /// <summary>
        /// No country is selected by default: the default is null, not an empty IPays.
        /// </summary>
        protected override IPays GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => null;

        /// <summary>
        /// Conversion succeeds only when ReferentielRepository.Pays.TryGet finds an entry for the
        /// input. Its boolean result and out value are passed straight through.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IPays outputValue)
            => ReferentielRepository.Pays.TryGet(inputValue, out outputValue);
    }
}
