/*
 * Applies a city chosen from the Villes referentiel to a party's address, for the contractant,
 * co-contractant or caution role. Each role has a path to the IVille object and one to its Code.
 * TryConvertValue resolves raw input through the repository. CompleteChange then keeps the typed
 * city name and postal code of that role in step with the chosen city, or clears both when there
 * is no city, and always ends with the dirigeant step. The fallback value is null.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ConcreteTypeOnly, typeof(IPropertyChanger))]
    public class AdresseVillePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<String, String, IVille>
    {
        public AdresseVillePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.Adresse.Ville; }
        }
		
        /// <summary>
        /// The Code expressions reach the city's Code, while the plain expressions above and below
        /// reach the IVille object.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.Adresse.Ville.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.Adresse.Ville; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.Adresse.Ville.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.Adresse.Ville; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.Adresse.Ville.Code; }
        }

        /// <summary>
        /// The role branches form an else-if chain tested in the order contractant, co-contractant,
        /// caution. Each branch reads the city back from the demande, so it sees the value the
        /// change has just applied.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // The null check guards reading LibelleCommune and CodePostal. A null city takes
                // the else branch instead.
                if (demande.Contractant.Adresse.Ville != null)
                {
                    // The typed fields are copied from the chosen city. For example, a city with
                    // LibelleCommune "Lyon" and CodePostal "69001" sets VilleSaisie to "Lyon" and
                    // CodePostalSaisi to "69001".
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.VilleSaisie, demande, demande.Contractant.Adresse.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.CodePostalSaisi, demande, demande.Contractant.Adresse.Ville.CodePostal);
                }
                else
                {
                    // With no city set, both typed fields are emptied rather than left holding an
                    // older city's values.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.VilleSaisie, demande, String.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.CodePostalSaisi, demande, String.Empty);
                }

                // The profession update stays contractant-only and comes after the typed fields
                // are synced.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // The co-contractant gets the same copy-or-clear logic on its own address.
                if (demande.CoContractant.Adresse.Ville != null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.VilleSaisie, demande, demande.CoContractant.Adresse.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.CodePostalSaisi, demande, demande.CoContractant.Adresse.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.VilleSaisie, demande, String.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.CodePostalSaisi, demande, String.Empty);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // The caution gets the same copy-or-clear logic on its own address.
                if (demande.Caution.Adresse.Ville != null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.VilleSaisie, demande, demande.Caution.Adresse.Ville.LibelleCommune);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.CodePostalSaisi, demande, demande.Caution.Adresse.Ville.CodePostal);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.VilleSaisie, demande, String.Empty);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.CodePostalSaisi, demande, String.Empty);
                }
            }

            // Reached for every role, including one that matched no branch.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// Null is the fallback, which the branches above treat as having no city and so clear the
        /// typed fields.
        /// </summary>
        protected override IVille GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Unlike the Pays lookup, Villes.TryGet takes false as an extra second argument. The
        /// returned flag and outputValue come straight from that call.
        /// </summary>
        protected override Boolean TryConvertValue(IDemande demande, IRoleTiers roleTiers, Object inputValue, out IVille outputValue)
        {
            return ReferentielRepository.Villes.TryGet(inputValue, false, out outputValue);
        }
    }
}
