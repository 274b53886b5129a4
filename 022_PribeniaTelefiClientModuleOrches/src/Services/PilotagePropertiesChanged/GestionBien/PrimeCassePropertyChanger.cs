using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Classe de pilotage de la propriete PrimeCasse.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.CustomerShared, typeof(IPropertyChanger))]
    public class PrimeCassePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        /// <summary>
        /// Initializes a new instance of the PrimeCassePropertyChanger
        /// </summary>
        /// <param name="serviceLocator">ServiceLocator</param>
        /// <param name="referentielRepository">ReferentielRepository</param>
        /// <param name="converterServices">ConverterServices</param>
        /// <param name="commonCheckAndChange">CommonCheckAndChange</param>
        public PrimeCassePropertyChanger(
                IServiceLocator serviceLocator,
                IReferentielRepository referentielRepository,
                ConverterServices converterServices,
                PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator: serviceLocator, referentielRepository: referentielRepository, converterServices: converterServices, commonCheckAndChange: commonCheckAndChange)
        {
        }

        /// <summary>
        /// Propriété à modifier
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression { get { return d => d.Bien.PrimeCasse; } }

        /// <summary>
        /// Traitements complémentaire apres le changement de la valeur
        /// </summary>
        /// <param name="result">Résultat de l'opération</param>
        /// <param name="demande">Demande</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Si la valeur est à vrai
            if (demande.Bien.PrimeCasse)
            {
                // On positionne le super bonus à faux
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.SuperBonus, demande, !demande.Bien.PrimeCasse);
            }
        }

        /// <summary>
        /// Retourne la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <returns>Valeur par défaut</returns>
        protected override bool GetDefaultValue(IDemande demande)
        {
            // Scrappage bonus defaults to off, so super bonus is untouched by a reset.
            return false;
        }
    }
}
