using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Gestionnaire de l'impact de changement sur la propriété ModelesSiv contenue dans l'objet IDemande
    /// </summary>
    [InversionOfControlComponent(ContractType = typeof(IPropertyChanger))]
    public class ModelesSivPropertyChanger : PropertyChangerUniquePropertyBase<IModelesSIV>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModelesSivPropertyChanger"/> class.
        /// </summary>
        /// <param name="serviceLocator">Service d'accès aux services serveurs (Web service)</param>
        /// <param name="referentielRepository">The referentiel Repository.</param>
        /// <param name="converterServices">Services de convertion</param>
        /// <param name="commonCheckAndChange">Object de surcharge du controle commun avant modification</param>
        /// <exception cref="ArgumentNullException">Le paramètre serviceLocator ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre referentielRepository ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre converterServices ne peut être null.</exception>
        public ModelesSivPropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository, 
            ConverterServices converterServices, 
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region members

        /// <summary>
        /// Surcharge de l'expression de la propriété dont on supporte le changement
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // The base class uses this expression to target the registration model list of the
                // request.
                return d => d.ModelesSiv;
            }
        }

        /// <summary>
        /// Surcharge de la méthode de récupération de la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">L'objet demande source de la valeur de la propriété.</param>
        protected override IModelesSIV GetDefaultValue(IDemande demande)
        {
            // Reset leaves no registration model list, so readers must handle null.
            return null;
        }
        #endregion
    }
}
