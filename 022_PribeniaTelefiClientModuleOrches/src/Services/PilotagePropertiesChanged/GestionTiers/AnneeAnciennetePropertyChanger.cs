/*
 * Reacts to a change of the seniority year, a nullable int, on any of the three single-tier roles
 * of an IDemande: caution, co-contractant and contractant. The IoC attribute exposes it as an
 * IPropertyChanger, so PilotePropertiesChanged can route to it the expressions it declares. Once
 * the value is set, CompleteChange hands the same result to AncienneteCalculateur, so the derived
 * start date of the professional situation travels back with it.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Service notificateur de changement de propriétés de la <see cref="IDemande" /> appelé côté serveur.
    /// Intéressé par les propriétés liées à l'ancienneté..
    /// </summary>
    [InversionOfControlComponent(serviceType: ComponentServiceType.Service, implementedInterfaces: typeof(IPropertyChanger))]
    public class AnneeAnciennetePropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        /// <summary>
        /// Used only in CompleteChange; it is assigned once in the constructor and never replaced.
        /// </summary>
        private readonly AncienneteCalculateur _ancienneteCalculateur;

        /// <summary>
        /// The base constructor runs first and already calls GetSupportedPropertiesExpression
        /// before _ancienneteCalculateur is assigned, so nothing reached from that call may use the
        /// calculator.
        /// </summary>
        public AnneeAnciennetePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, AncienneteCalculateur ancienneteCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            if (ancienneteCalculateur == null)
            {
                throw new ArgumentNullException("ancienneteCalculateur");
            }

            this._ancienneteCalculateur = ancienneteCalculateur;
        }

        /// <summary>
        /// There is one expression per role, and each names the same AnneeAnciennete field reached
        /// through Caution, CoContractant or Contractant.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get
            {
                return d => d.Caution.AnneeAnciennete;
            }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get
            {
                return d => d.CoContractant.AnneeAnciennete;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get
            {
                return d => d.Contractant.AnneeAnciennete;
            }
        }

        /// <summary>
        /// The result is passed by ref so the calculator adds its own changes to the one result
        /// that NotifyPropertiesChange returns.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            this._ancienneteCalculateur.CalculDateDebutSituationPro(ref result, demande, roleTiers);
        }

        /// <summary>
        /// A null default leaves the year unset; because the type is int?, this stays distinct from
        /// a year of zero.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }
    }
}
