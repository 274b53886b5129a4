/*
 * Handles edits to the birth country of a tiers of a demande, and is registered as an
 * IPropertyChanger component. Incoming values are turned into IPays objects through the Pays
 * referential in TryConvertValue. For each role there are two expressions: one reaches the IPays
 * object itself and one reaches its Code. Once the country is set, CompleteChange looks at the
 * country now on the same tiers. When it is not France, it empties the typed city and postal code,
 * since those typed fields are kept only for France. The default value is null.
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

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.LieuNaissance
{
    /// <summary>
    /// Implémente <see cref="IPropertyChanger"/> pour un objet <see cref="RefObject{TKey}"/>.
    /// </summary>
    [InversionOfControlComponent(typeof(IPropertyChanger))]
    public class LieuNaissancePaysPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IPays>
    {
        public LieuNaissancePaysPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.LieuNaissance.Pays; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            // This Code path sits beside the object path above. The same pairing is repeated for
            // the co-contractant and the contractant.
            get { return d => d.Caution.LieuNaissance.Pays.Code; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.LieuNaissance.Pays; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.LieuNaissance.Pays.Code; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.LieuNaissance.Pays; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.LieuNaissance.Pays.Code; }
        }

        /// <summary>
        /// Only the tiers matching roleTiers is inspected. The checks run in the order contractant,
        /// co-contractant, caution, and a role matching none of them changes nothing.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Reads the country back from the demande's tiers rather than from an argument.
                // Example: with a country other than France, VilleSaisie and CodePostalSaisi both
                // become string.Empty. With France, both keep their current values.
                if (!ReferentielRepository.Pays.EstFrance(demande.Contractant.LieuNaissance.Pays))
                {
                    // Cleared to string.Empty rather than null. This matches the empty-string
                    // default used for the typed postal code.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (!ReferentielRepository.Pays.EstFrance(demande.CoContractant.LieuNaissance.Pays))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (!ReferentielRepository.Pays.EstFrance(demande.Caution.LieuNaissance.Pays))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
        }

        /// <inheritdoc />
        protected override IPays GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            // No country is assumed when there is no value, unlike the type changer, which falls
            // back to a referential entry.
            return null;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IPays outputValue)
        {
            // Both the success flag and the resulting IPays come straight from the Pays
            // referential lookup of the raw input.
            return ReferentielRepository.Pays.TryGet(inputValue, out outputValue);
        }
    }
}
