using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Service notificateur de changement de propriétés de la <see cref="IDemande" /> appelé côté serveur.
    /// Intéressé par les propriétés liées au code du Pays d'Immatriculation.
    /// </summary>
    [InversionOfControlComponent(serviceType: ComponentServiceType.Service, implementedInterfaces: typeof(IPropertyChanger))]
    public class PaysImmatriculationCodePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IPays>
    {
        public PaysImmatriculationCodePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Non implementé dans la version actuel de la connectivité.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression { get; }

        /// <summary>
        /// Non implementé dans la version actuel de la connectivité.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode { get; }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get
            {
                return d => d.CoContractant.PaysImmatriculation;
            }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get
            {
                return d => d.CoContractant.PaysImmatriculation.Code;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get
            {
                return d => d.Contractant.PaysImmatriculation;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get
            {
                return d => d.Contractant.PaysImmatriculation.Code;
            }
        }

        /// <summary>
        /// Gestion des valeurs par défaut.
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <returns></returns>
        protected override IPays GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Méthode de conversion du code d'un pays vers l'objet complet.
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <param name="inputValue"></param>
        /// <param name="outputValue"></param>
        /// <returns></returns>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IPays outputValue)
        {
            // Lookup failure returns false and leaves the country unresolved; how that is reported
            // is up to the base class.
            return ReferentielRepository.Pays.TryGet(inputValue, out outputValue);
        }
    }
}
