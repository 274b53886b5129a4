/*
 * Handles a change of a tiers' date of birth for the contractant, the co-contractant or the
 * caution. The three expression properties give the base class each role's DateNaissance, and
 * GetDefaultValue proposes no date. CompleteChange adds the changed role's two age properties to
 * the result. For the co-contractant and the caution, it also runs the shared dirigeant mapping
 * between those two roles. Value conversion is not overridden here.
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

    /// <summary>
    /// Marked as a transient component exposed through IPropertyChanger. The nullable DateTime type
    /// argument matches the null that GetDefaultValue returns.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.TRANSIENT, ComponentServiceType.INTERFACE, typeof(IPropertyChanger))]
    public class DateNaissancePropertyChanger : PropertyChangerTiersUniquePropertyBase<DateTime?>
    {
        #region INTERNAL

        public DateNaissancePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.DateNaissance); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.DateNaissance); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.DateNaissance); }
        }

        /// <summary>
        /// Roles are tested in the order contractant, co-contractant, caution, and only the first
        /// match acts. A role that matches none of them adds nothing to the result.
        /// </summary>
        protected override void CompleteChange(
            ref PropertyChangerResult result,
            IDemande demande,
            Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                //On change le label de la date de naissance car l'age depend maintenant de la date de naissance
                result.AddPropertyChange(d => d.Contractant.AgeEnMois);
                result.AddPropertyChange(d => d.Contractant.AgeEnAnnee);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                //On change le label de la date de naissance car l'age depend maintenant de la date de naissance
                result.AddPropertyChange(d => d.CoContractant.AgeEnMois);
                result.AddPropertyChange(d => d.CoContractant.AgeEnAnnee);


                // After the co-contractant's ages are flagged, the shared helper maps the
                // co-contractant dirigeant onto the caution dirigeant through the same result.
                CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                //On change le label de la date de naissance car l'age depend maintenant de la date de naissance
                result.AddPropertyChange(d => d.Caution.AgeEnMois);
                result.AddPropertyChange(d => d.Caution.AgeEnAnnee);

                // This is the reverse of the co-contractant branch: the mapping runs from the
                // caution dirigeant toward the co-contractant dirigeant.
                CommonCheckAndChange.CautionDirigeantMapToCoContractantDirigeant(ref result, demande);
            }
        }

        /// <summary>
        /// Null is returned for every demande and role, so no date is proposed.
        /// </summary>
        protected override DateTime? GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return default(DateTime?);
        }

        #endregion
    }
}
