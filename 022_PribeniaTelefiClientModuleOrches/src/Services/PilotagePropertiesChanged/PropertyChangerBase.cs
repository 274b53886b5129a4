using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Classe de base implémentant <see cref="IPropertyChanger" />.
    /// Cette classe doit capter les actions utilisateur qui provoquent des modifications de données en IHM et apporter
    /// les modifications associées aux données du dossier en cours ou à l'IHM.
    /// </summary>
    public abstract class PropertyChangerBase : IPropertyChanger
    {
        protected readonly PropertyChangerCommonCheckAndChange CommonCheckAndChange;
        /// <summary>
        /// Base class for changers: checks dependencies, builds the supported-property list once at
        /// construction, and forwards TryChanging to the subclass.
        /// </summary>
        protected readonly ConverterServices ConverterServices;
        protected readonly ILog Logger;
        protected readonly IReferentielRepository ReferentielRepository;
        protected readonly IServiceLocator ServiceLocator;

        protected readonly List<Expression<Func<IDemande, object>>> _propertiesExpression =
            new List<Expression<Func<IDemande, object>>>();

        protected PropertyChangerBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (converterServices == null)
            {
                throw new ArgumentNullException("converterServices");
            }

            if (commonCheckAndChange == null)
            {
                throw new ArgumentNullException("commonCheckAndChange");
            }

            ServiceLocator = serviceLocator;
            ReferentielRepository = referentielRepository;
            ConverterServices = converterServices;
            CommonCheckAndChange = commonCheckAndChange;
            // Logger is resolved from the runtime type, so log entries name the concrete changer.
            Logger = LogManager.GetLogger(GetType());

            // Virtual call from the constructor: overrides run before derived constructors set
            // their own fields, so they must rely only on base state or constants.
            foreach (Expression<Func<IDemande, object>> supported in GetSupportedPropertiesExpression())
            {
                if (supported == null)
                {
                    // A null supported expression fails construction, which keeps null keys out of
                    // the dispatcher.
                    throw new ArgumentException();
                }

                PropertiesExpression.Add(supported);
            }
        }

        protected List<Expression<Func<IDemande, object>>> PropertiesExpression
        {
            get
            {
                return _propertiesExpression;
            }
        }

        /// <summary>
        /// Méthode qui doit retourner la liste des expressions des propriétés intéressées par le changeur actuel.
        /// C'est à dire comme un écouteur, la méthode TryChanging() sera déclenchée à chaque fois qu' une modification côté IHM
        /// intervient sur une des propriétés de la liste.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<Expression<Func<IDemande, object>>> GetSupportedPropertiesExpression();

        /// <summary>
        /// Notification de changement de propriétés par l'IHM cliente.
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="propertyExpression">Expression de la propriété dont la valeur a changé.</param>
        /// <param name="value">la valeur de la propriété.</param>
        /// <param name="result">Résultat des propriétés modifiées à retourner à l'IHM</param>
        /// <exception cref="BusinessException">Erreur liées aux règles métier du dossier.</exception>
        /// <exception cref="ApiException">Erreur technique liée en particulier à l'IHM cliente</exception>
        public void TryChanging(IDemande demande, Expression<Func<IDemande, object>> propertyExpression, object value, ref PropertyChangerResult result)
        {
            Logger.Debug(m => m("Execute le {0} '{1}'", typeof(IPropertyChanger).Name, GetType().FullName));

            // Public entry point reorders the arguments and delegates to the subclass
            // implementation after logging.
            TryChanging(ref result, propertyExpression, demande, value);
        }

        protected abstract void TryChanging(ref PropertyChangerResult result, Expression<Func<IDemande, object>> propertyExpression, IDemande demande, object value);
    }
}
