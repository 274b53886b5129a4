/*
 * Binds the PolitiquePrestationPossibleCode string of an IDemande to the single-property change
 * logic inherited from PropertyChangerUniquePropertyBase. The class supplies only two pieces: an
 * expression naming the target property and a default value. Conversion and any follow-up change
 * come from the base, since neither is overridden here.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    /// <summary>
    /// Registered with the container as an IPropertyChanger, with the Allways lifecycle and the
    /// FromMethod service type. The constructor only forwards its four dependencies to the base.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class PolitiquePrestationPossibleCodePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        #region Constructor & Destructor

        public PolitiquePrestationPossibleCodePropertyChanger(IServiceLocator serviceLocator,
                                                              IReferentielRepository referentielRepository,
                                                              ConverterServices converterServices,
                                                              PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion
        #region Méthodes d'instance locale

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            // The lambda returns object, so the string property is reached through an untyped
            // expression path.
            get { return demande => demande.PolitiquePrestationPossibleCode; }
        }

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is an empty string rather than null.
            return "";
        }

        #endregion
    }
}
