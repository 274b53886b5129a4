/*
 * Handles edits to the typed-in birth postal code of a tiers of a demande, and is registered as an
 * IPropertyChanger component. Its three expressions point at the same CodePostalSaisi field on the
 * contractant, co-contractant and caution. After a change, CompleteChange sets the birth Ville of
 * the same tiers to null, so a city picked for the old postal code does not stay attached to the
 * new one. The default value is an empty string.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.LieuNaissance
{
    /// <summary>
    /// Implémente <see cref="IPropertyChanger"/> pour un objet string.
    /// </summary>
    [InversionOfControlComponent(typeof(IPropertyChanger))]
    public class LieuNaissanceCodePostalSaisiPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        /// <summary>
        /// Takes no dependencies of its own. Everything is handed to the base class, which exposes
        /// ReferentielRepository for the role checks below.
        /// </summary>
        public LieuNaissanceCodePostalSaisiPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.LieuNaissance.CodePostalSaisi; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.LieuNaissance.CodePostalSaisi; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.LieuNaissance.CodePostalSaisi; }
        }

        /// <summary>
        /// Roles are tested in the order contractant, co-contractant, caution, and only the first
        /// match acts. A role matching none of the three leaves the demande untouched.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // The change goes through result rather than a direct assignment, so the cleared
                // city is recorded along with the postal code change.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.Ville, demande, null);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.Ville, demande, null);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.Ville, demande, null);
            }
        }

        /// <inheritdoc />
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            // An empty string, not null, is the default for this field.
            return string.Empty;
        }
    }
}
