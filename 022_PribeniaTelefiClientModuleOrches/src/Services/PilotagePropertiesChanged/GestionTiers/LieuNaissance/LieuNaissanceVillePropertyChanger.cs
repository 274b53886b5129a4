/*
 * Handles a change to the birth town of one party of a demande (contractant, co-contractant or
 * caution) as an IVille from the referential. Raw input is resolved through the Villes referential
 * in TryConvertValue, and the base class applies it along the expressions of the party's role.
 * CompleteChange then copies the chosen town's name and postcode into that party's free-entry
 * fields VilleSaisie and CodePostalSaisi, or blanks them when no town is set.
 * LieuNaissanceVilleSaisiePropertyChanger does the reverse, clearing Ville when the typed name is
 * changed, so the two changers keep the selected town and the typed fields coupled.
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
    /// Registered as an IPropertyChanger with a lifetime-scoped lifecycle. IVille is the converted
    /// value type that GetDefaultValue and TryConvertValue work with.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScoped, typeof(IPropertyChanger))]
    public class LieuNaissanceVillePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IVille>
    {
        public LieuNaissanceVillePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Each role gets two expressions handed to the base class, one to the Ville object and one
        /// to its Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.LieuNaissance.Ville;

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.LieuNaissance.Ville.Code;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.LieuNaissance.Ville;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.LieuNaissance.Ville.Code;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.LieuNaissance.Ville;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode => d => d.Contractant.LieuNaissance.Ville.Code;

        /// <summary>
        /// Null means no town. When the base falls back to this default, CompleteChange sees a null
        /// Ville and writes empty strings into VilleSaisie and CodePostalSaisi.
        /// </summary>
        protected override IVille GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// The input is looked up in the Villes referential with the flag true. A false result
        /// means the input matched no town, and outputValue is what the lookup left.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IVille outputValue)
        {
            return ReferentielRepository.Villes.TryGet(inputValue, true, out outputValue);
        }

        /// <summary>
        /// Reads the town back from the demande rather than from a parameter, so it reflects
        /// whatever is stored on the party when it is called. Only the party of the given role is
        /// touched.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // Roles are tested in the order contractant, co-contractant, caution. A role matching
            // none of them leaves every field unchanged.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.Contractant.LieuNaissance.Ville != null)
                {
                    // Example: a town with LibelleCommune "A" and CodePostal "B" sets VilleSaisie
                    // to "A" and CodePostalSaisi to "B".
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.VilleSaisie, demande, demande.Contractant.LieuNaissance.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.CodePostalSaisi, demande, demande.Contractant.LieuNaissance.Ville.CodePostal);
                }
                else
                {
                    // Without a town, both fields get an empty string, not null, matching the
                    // empty default of the VilleSaisie changer.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.LieuNaissance.Ville != null)
                {
                    // Same copy as for the contractant, on the co-contractant's own birth place.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.VilleSaisie, demande, demande.CoContractant.LieuNaissance.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.CodePostalSaisi, demande, demande.CoContractant.LieuNaissance.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.LieuNaissance.Ville != null)
                {
                    // Same copy again, on the caution's birth place.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.VilleSaisie, demande, demande.Caution.LieuNaissance.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.CodePostalSaisi, demande, demande.Caution.LieuNaissance.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.VilleSaisie, demande, string.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.LieuNaissance.CodePostalSaisi, demande, string.Empty);
                }
            }
        }
    }
}
