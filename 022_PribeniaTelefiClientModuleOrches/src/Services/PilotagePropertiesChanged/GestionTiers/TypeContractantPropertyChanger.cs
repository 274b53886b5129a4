/*
 * Handles edits to the contractant type of a tiers of a demande, and is registered as an
 * IPropertyChanger component. When the edited tiers is the contractant, it derives several
 * dependent fields. It resets the co-contractant Id, sets the property usage (Bien.TypeUsage) from
 * the type family and the TEP management-company case, and sets the co-contractant's dirigeant
 * flag, relation and profession. It then runs the Scrivener flag handling. For every role, it then
 * clears the forme juridique when its sub-type no longer matches the new type. Finally it
 * refreshes the tiers label and dirigeant information through CommonCheckAndChange. Values are
 * converted through the TypesContractant referential, and Particulier is the default.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Implémente <see cref="IPropertyChanger"/> pour un objet <see cref="RefObject{TKey}"/>.
    /// </summary>
    [InversionOfControlComponent(typeof(IPropertyChanger))]
    public class TypeContractantPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ITypeContractant>
    {
        public TypeContractantPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.TypeContractant; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.TypeContractant.Code; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.TypeContractant; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return d => d.CoContractant.TypeContractant.Code; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.TypeContractant; }
        }

        /// <inheritdoc />
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return d => d.Contractant.TypeContractant.Code; }
        }

        /// <summary>
        /// The order inside the contractant branch matters. Usage is written by several rules in
        /// turn, and the last write wins.
        /// </summary>
        protected override void CompleteChange(
            ref PropertyChangerResult result,
            IDemande demande,
            IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // The co-contractant is optional here. Its Id is reset only when it exists.
                if (demande.CoContractant != null)
                {
                    // A direct assignment, not routed through result, so this reset is not
                    // recorded as a property change.
                    demande.CoContractant.Id = 0;
                }

                // Particulier maps to the Prive usage and Entreprise to Professionnel. Any other
                // type family leaves the usage to the rules below.
                if (ReferentielRepository.TypesTiers.EstParticulier(demande.Contractant.TypeContractant.CodeTypeTiers))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TypeUsage, demande, ReferentielRepository.TypesUsage.Prive);
                }
                else if (ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TypeUsage, demande, ReferentielRepository.TypesUsage.Professionnel);

                    // For an entreprise, a co-contractant with no profession gets Dirigeant. An
                    // existing profession is kept.
                    if (demande.CoContractant.Profession == null)
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Profession, demande, ReferentielRepository.Professions.Dirigeant);
                    }
                }

                // Example: an entreprise contractant ends with usage Professionnel, co-contractant
                // EstDirigeant true and relation DIRIGEANT. Any other type sets EstDirigeant to
                // false.
                if (ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.EstDirigeant, demande, true);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.TypeRelationTiers, demande, ReferentielRepository.TypesRelationTiers.DIRIGEANT);
                }
                else
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.EstDirigeant, demande, false);

                    // Only a DIRIGEANT relation is removed. Any other relation the co-contractant
                    // has is left in place.
                    if (ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.CoContractant.TypeRelationTiers))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.TypeRelationTiers, demande, null);
                    }

                    // The professional usage applies only when a management company is present, it
                    // is TEP, and the contractant is a non-salaried natural person.
                    if (demande.MetaDonneesSocieteGestion.ASocieteGestion && ReferentielRepository.SocietesGestion.EstTEP(demande.MetaDonneesSocieteGestion.SocieteGestion) && ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.Contractant.TypeContractant.CodeTypeTiers))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TypeUsage, demande, ReferentielRepository.TypesUsage.Professionnel);
                    }
                }

                // Runs after the usage rules above, so for a non-salaried natural person the usage
                // ends up null, except under a TEP management company where the professional value
                // set just before is kept.
                if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(demande.Contractant.TypeContractant.CodeTypeTiers)
                    && !(demande.MetaDonneesSocieteGestion.ASocieteGestion && ReferentielRepository.SocietesGestion.EstTEP(demande.MetaDonneesSocieteGestion.SocieteGestion)))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TypeUsage, demande, null);
                }

                // Called after every usage and dirigeant change above, so it sees their final
                // values.
                CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
            }

            // GetITiers picks the tiers for roleTiers. The null-conditional check below skips the
            // whole forme juridique step when there is no such tiers.
            ITiers tiers = GetITiers(demande, roleTiers);
            if (tiers?.FormeJuridique != null)
            {
                // Compares the forme juridique's sub-type with the new contractant type's
                // sub-type. Any mismatch clears the forme juridique. This includes a null
                // TypeContractant facing a non-null sub-type.
                if (tiers.FormeJuridique.CodeSousTypeTiers != tiers?.TypeContractant?.CodeTypeSousTiers)
                {
                    if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.FormeJuridique, demande, null);
                    }
                    else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.FormeJuridique, demande, null);
                    }
                    else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.FormeJuridique, demande, null);
                    }
                }
            }


            // These two run last, so they see the type, forme juridique and dirigeant values as
            // left by everything above.
            CommonCheckAndChange.TiersLibelleCompleteChange(ref result, demande, roleTiers);
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <inheritdoc />
        protected override ITypeContractant GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            // When no value is given, the tiers falls back to the Particulier contractant type.
            return ReferentielRepository.TypesContractant.Particulier;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ITypeContractant outputValue)
        {
            // Both the success flag and the resulting type come from the TypesContractant
            // referential lookup.
            return ReferentielRepository.TypesContractant.TryGet(inputValue, out outputValue);
        }
    }
}
