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
    /// Gestionnaire de l'impact de changement sur la propriété ImmatriculationRecherche contenue dans l'objet IDemande
    /// </summary>
    [InversionOfControlComponent(ContractType = typeof(IPropertyChanger))]
    public class ImmatriculationRecherchePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImmatriculationRecherchePropertyChanger"/> class.
        /// </summary>
        /// <param name="serviceLocator">Service d'accès aux services serveurs (Web service)</param>
        /// <param name="referentielRepository">The referentiel Repository.</param>
        /// <param name="converterServices">Services de convertion</param>
        /// <param name="commonCheckAndChange">Object de surcharge du controle commun avant modification</param>
        /// <exception cref="ArgumentNullException">Le paramètre serviceLocator ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre referentielRepository ne peut être null.</exception>
        /// <exception cref="ArgumentNullException">Le paramètre converterServices ne peut être null.</exception>
        public ImmatriculationRecherchePropertyChanger(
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
            // The base class reads this expression to know which IDemande property this changer
            // handles, so it must point at ImmatriculationRecherche and nothing else.
            get
            {
                return d => d.ImmatriculationRecherche;
            }
        }

        /// <summary>
        /// Surcharge de la méthode de récupération de la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">L'objet demande source de la valeur de la propriété.</param>
        protected override string GetDefaultValue(IDemande demande)
        {
            // Reset value for the plate search text is an empty string rather than null, so code
            // reading the property after a reset gets a non-null string.
            return string.Empty;
        }
        #endregion
    }
}
