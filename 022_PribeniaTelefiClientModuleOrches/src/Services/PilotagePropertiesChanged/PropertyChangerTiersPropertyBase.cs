using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Classe d'implémentation d'un <see cref="PropertyChangerBase" /> permettant de gérer une propriété relative à un tiers.
    /// </summary>
    public abstract class PropertyChangerTiersPropertyBase : PropertyChangerBase
    {
        /// <summary>
        /// Retourne les expressions des propriétés gérées avec la fonction de récupération de leur rôle tiers.
        /// </summary>
        protected abstract IEnumerable<ExpressionAvecRoleTiers> GetPropertiesExpressionAvecRoleTiers();

        /// <summary>
        /// Le conteneur permettant de faire une relation entre une propriété de type IObject et un rôle de tiers.
        /// </summary>
        private readonly ExpressionPropertyMultiTypeContainer<Func<IRoleTiers>> RoleTiersParPropertyExpression = new ExpressionPropertyMultiTypeContainer<Func<IRoleTiers>>();

        /// <summary>
        /// Construit un <see cref="PropertyChangerTiersPropertyBase" /> et initialise ses propriétés.
        /// </summary>
        /// <param name="serviceLocator">Le service de localisation.</param>
        /// <param name="referentielRepository">le référentiel des éléments autorisés et connus de l'application.</param>
        /// <param name="converterServices">Les services de conversion.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements à effectuer réalisés en début de méthode.</param>
        protected PropertyChangerTiersPropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // This runs in the base constructor, so the override of
            // GetPropertiesExpressionAvecRoleTiers is called before the derived constructor has
            // set its fields; it must rely on nothing those fields hold.
            foreach (ExpressionAvecRoleTiers expressionAvecRoleTiers in this.GetPropertiesExpressionAvecRoleTiers())
            {
                // Each property may be linked to one role only; a second entry for the same
                // expression stops construction rather than overwriting the first link.
                if (RoleTiersParPropertyExpression.ContainsKey(expressionAvecRoleTiers.PropertyExpression))
                {
                    throw new ArgumentException();
                }
                RoleTiersParPropertyExpression.Add(expressionAvecRoleTiers.PropertyExpression, expressionAvecRoleTiers.GetRoleTiersFunc);
            }
        }

        /// <summary>
        /// Retourne toutes les propriétés supportées de <see cref="PropertyChangerTiersPropertyBase" />,
        /// en fait il s'agira d'une certaine propriété et des propriétés relative à sa valeur: par exemple la propriété Id de la propriété Contractant.
        /// </summary>
        public override IEnumerable<Expression<Func<IDemande, object>>> GetSupportedPropertiesExpression()
        {
            // Yields the keys in the order the container enumerates them, which the shown code
            // does not tie to the declaration order.
            foreach (var pair in this.RoleTiersParPropertyExpression.GetEnumerator<IDemande>())
            {
                yield return pair.Key;
            }
        }

        /// <summary>
        /// Retourne les propriétés liés au tiers et de rôle tiers Caution dans <see cref="PropertyChangerTiersPropertyBase.RoleTiersParPropertyExpression" />.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        protected ExpressionAvecRoleTiers CautionExpression(Expression<Func<IDemande, object>> propertyExpression)
        {
            // The role is read through a delegate each time it is needed, not captured now, so the
            // value comes from the repository at the moment of use.
            return new ExpressionAvecRoleTiers(() => this.ReferentielRepository.RolesTiers.Caution, propertyExpression);
        }

        /// <summary>
        /// Retourne les propriétés liés au tiers et de rôle tiers CoContractant dans <see cref="PropertyChangerTiersPropertyBase.RoleTiersParPropertyExpression" />.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        protected ExpressionAvecRoleTiers CoContractantExpression(Expression<Func<IDemande, object>> propertyExpression)
        {
            return new ExpressionAvecRoleTiers(() => this.ReferentielRepository.RolesTiers.CoContractant, propertyExpression);
        }

        /// <summary>
        /// Complète le changement d'un tiers dans une <see cref="IDemande" /> en fonction de son rôle.
        /// </summary>
        /// <param name="result">Le résultat à compléter.</param>
        /// <param name="demande">La demande dont une de ses propriétés tiers a été changée.</param>
        /// <param name="roleTiers">Le tiers changé.</param>
        protected virtual void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
        }

        /// <summary>
        /// Retourne les propriétés liés au tiers et de rôle tiers Contractant dans <see cref="PropertyChangerTiersPropertyBase.RoleTiersParPropertyExpression" />.
        /// </summary>
        /// <param name="propertyExpression">The property expression.</param>
        protected ExpressionAvecRoleTiers ContractantExpression(Expression<Func<IDemande, object>> propertyExpression)
        {
            return new ExpressionAvecRoleTiers(() => this.ReferentielRepository.RolesTiers.Contractant, propertyExpression);
        }

        /// <summary>
        /// Récupère l'<see cref="ITiers" /> en fonction du rôle.
        /// </summary>
        /// <param name="demande">La demande contenant les tiers.</param>
        /// <param name="roleTiers">Le rôle tiers.</param>
        protected ITiers GetITiers(IDemande demande, IRoleTiers roleTiers)
        {
            // Roles are tested in the order Contractant, CoContractant, Caution; the first match
            // decides.
            if (this.ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                return demande.Contractant;
            }
            if (this.ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                return demande.CoContractant;
            }
            if (this.ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // A Caution role returns the Caution party.
                return demande.Caution;
            }
            // Any other role, or none matched, gives null, which callers must handle.
            return null;
        }

        /// <summary>
        /// Récupère le rôle tiers associé à la propriété.
        /// </summary>
        /// <param name="propertyExpression">L'expression de la propriété que l'on vérifie.</param>
        /// <param name="roleTiers">Le rôle tiers regardé.</param>
        protected bool TryGetRoleTiers(Expression<Func<IDemande, object>> propertyExpression, out IRoleTiers roleTiers)
        {
            roleTiers = null;
            Func<IRoleTiers> getRoleTiersFunc = null;
            // A property never registered in the constructor returns false with roleTiers null.
            if (!this.RoleTiersParPropertyExpression.TryGetValue(propertyExpression, out getRoleTiersFunc))
            {
                return false;
            }
            roleTiers = getRoleTiersFunc.Invoke();
            // A registered property whose delegate yields null also returns false, so true always
            // means a non-null role.
            return roleTiers != null;
        }

        /// <summary>
        /// Classe permettant de créer un lien entre une propriété et un <see cref="IRoleTiers" />.
        /// </summary>
        protected class ExpressionAvecRoleTiers
        {
            /// <summary>
            /// La fonction permettant de récupérer le <see cref="IRoleTiers" />.
            /// </summary>
            public readonly Func<IRoleTiers> GetRoleTiersFunc;

            /// <summary>
            /// L'expression de la propriété liée.
            /// </summary>
            public readonly Expression<Func<IDemande, object>> PropertyExpression;

            /// <summary>
            /// Construit un <see cref="ExpressionAvecRoleTiers" />.
            /// </summary>
            /// <param name="getRoleTiersFunc">La fonction pour récupérer le rôle tiers.</param>
            /// <param name="propertyExpression">L'expression de la propriété.</param>
            public ExpressionAvecRoleTiers(Func<IRoleTiers> getRoleTiersFunc, Expression<Func<IDemande, object>> propertyExpression)
            {
                // Both members are required; a null delegate would otherwise fail only later, when
                // TryGetRoleTiers invokes it.
                if (getRoleTiersFunc == null) { throw new ArgumentNullException(nameof(getRoleTiersFunc)); }
                if (propertyExpression == null) { throw new ArgumentNullException(nameof(propertyExpression)); }

                this.GetRoleTiersFunc = getRoleTiersFunc;
                this.PropertyExpression = propertyExpression;
            }
        }
    }
}
