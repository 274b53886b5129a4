/*
 * Handles the chosen city, an IVille from reference data, in the professional address of a third
 * party on a demande, for one of three roles: Contractant, CoContractant or Caution. Each role has
 * its own pair of expressions, the Ville object and its Code, and raw inputs are converted by
 * lookup in ReferentielRepository.Villes. CompleteChange copies the city's commune name and postal
 * code into that role's free-text VilleSaisie and CodePostalSaisi fields, or blanks both when no
 * city is set, so the typed fields mirror the chosen city. The VilleSaisie changer writes the
 * other way, clearing Ville when a name is typed.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.AdresseProfessionnelle
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.Specified, typeof(IPropertyChanger))]
    public class AdresseProfessionnelleVillePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IVille>
    {
        public AdresseProfessionnelleVillePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// There are three pairs, one per role, matching the three branches of CompleteChange.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.AdresseProfessionnelle.Ville;
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.AdresseProfessionnelle.Ville.Code;
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.AdresseProfessionnelle.Ville;
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.AdresseProfessionnelle.Ville.Code;
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.AdresseProfessionnelle.Ville;
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode => d => d.Contractant.AdresseProfessionnelle.Ville.Code;

        /// <summary>
        /// The role tests run in a fixed order, contractant, then co-contractant, then caution, and
        /// only the first match writes anything. A roleTiers that matches none of them leaves the
        /// demande unchanged.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // This reads the city now on the demande, and a null here means no city is set. In
                // that case the typed fields are blanked instead of keeping text from an earlier
                // city.
                if (demande.Contractant.AdresseProfessionnelle.Ville != null)
                {
                    // Example: a Ville with LibelleCommune "Lyon" and CodePostal "69001" sets
                    // VilleSaisie to "Lyon" and CodePostalSaisi to "69001".
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.VilleSaisie, demande, demande.Contractant.AdresseProfessionnelle.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi, demande, demande.Contractant.AdresseProfessionnelle.Ville.CodePostal);
                }
                else
                {
                    // Both typed fields become string.Empty, the same value the VilleSaisie
                    // changer uses as its default.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // This is the same mirroring as the contractant branch, applied to the
                // co-contractant's address.
                if (demande.CoContractant.AdresseProfessionnelle.Ville != null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie, demande, demande.CoContractant.AdresseProfessionnelle.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi, demande, demande.CoContractant.AdresseProfessionnelle.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // This is the same mirroring again, applied to the caution's address.
                if (demande.Caution.AdresseProfessionnelle.Ville != null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.VilleSaisie, demande, demande.Caution.AdresseProfessionnelle.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi, demande, demande.Caution.AdresseProfessionnelle.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.CodePostalSaisi, demande, string.Empty);
                }
            }
        }

        protected override IVille GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            // A null city is the case that CompleteChange answers by blanking the typed city and
            // postal code.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IVille outputValue)
        {
            // Returns whatever Villes.TryGet reports. The demande and roleTiers are not used, so
            // the same input converts the same way for every role.
            return ReferentielRepository.Villes.TryGet(inputValue, false, out outputValue);
        }
    }
}
