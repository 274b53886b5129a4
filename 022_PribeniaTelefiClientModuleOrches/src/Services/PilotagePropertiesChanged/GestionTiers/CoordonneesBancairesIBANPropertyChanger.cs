/*
 * Reacts to an IBAN change on the bank details of the caution, co-contractant or contractant of an
 * IDemande. Unlike the BIC changer, the IBAN is a plain string taken as given. There is no
 * reference lookup and no CompleteChange override here, so no follow-up step of its own runs.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    ///<summary>
    /// Service notificateur de changement de propriétés de la <see cref="IDemande" /> appelé côté serveur.
    /// Intéressé en particulier par la propriété 'Iban' chez <see cref="ICoordonneesBancaires"/>.
    /// </summary>
    [InversionOfControlComponent(serviceType: ComponentServiceType.Service, implementedInterfaces: typeof(IPropertyChanger))]
    public class CoordonneesBancairesIBANPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        /// <summary>
        /// Only passes its four dependencies on to the base constructor.
        /// </summary>
        public CoordonneesBancairesIBANPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// There is one expression per role, and each ends at the Iban string itself rather than at
        /// a code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get
            {
                return d => d.Caution.CoordonneesBancaires.Iban;
            }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get
            {
                return d => d.CoContractant.CoordonneesBancaires.Iban;
            }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get
            {
                return d => d.Contractant.CoordonneesBancaires.Iban;
            }
        }

        /// <summary>
        /// The default is an empty string rather than null, unlike the BIC changer, whose default
        /// IBIC is null.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }
    }
}
