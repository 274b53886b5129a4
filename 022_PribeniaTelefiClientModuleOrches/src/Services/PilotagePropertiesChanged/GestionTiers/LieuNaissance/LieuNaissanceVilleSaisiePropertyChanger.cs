/*
 * Handles a change to a party's typed birth town name, VilleSaisie, for the contractant,
 * co-contractant or caution, with an empty string as its default. After the change, CompleteChange
 * sets the same party's referential Ville to null, so a typed name and a selected town are not
 * both kept. This is the reverse direction of LieuNaissanceVillePropertyChanger, which fills
 * VilleSaisie from a chosen town.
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
    /// Registered as an IPropertyChanger with a lifetime-scoped lifecycle. Unlike the Ville
    /// changer, there is no conversion through the referential and no Code expression.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScoped, typeof(IPropertyChanger))]
    public class LieuNaissanceVilleSaisiePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public LieuNaissanceVilleSaisiePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.LieuNaissance.VilleSaisie;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.LieuNaissance.VilleSaisie;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.LieuNaissance.VilleSaisie;

        /// <summary>
        /// Empty string is the same value the Ville changer writes into VilleSaisie when no town is
        /// set.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }

        /// <summary>
        /// Ville is set to null for the matched role whatever text was typed, even text equal to
        /// the current town's name. CodePostalSaisi is left as it is. A role matching none of the
        /// three branches changes nothing.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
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
    }
}
