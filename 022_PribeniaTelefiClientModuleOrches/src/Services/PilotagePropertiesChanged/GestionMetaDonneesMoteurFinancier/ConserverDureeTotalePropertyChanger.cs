/*
 * Connects the ConserverDureeTotale flag, held in MetaDonneesMoteurFinancier of an IDemande, to
 * the single-property base. The class provides just the property path and a default of false. It
 * relies on the base for conversion and for any change handling.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionMetaDonneesMoteurFinancier
{
    /// <summary>
    /// Registered as an IPropertyChanger with the Allways lifecycle and the FromMethod service
    /// type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class ConserverDureeTotalePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        #region Constructor & Destructor

        public ConserverDureeTotalePropertyChanger(IServiceLocator serviceLocator,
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
            // The path goes through MetaDonneesMoteurFinancier, and the bool result is boxed to
            // match the object return type.
            get { return demande => demande.MetaDonneesMoteurFinancier.ConserverDureeTotale; }
        }

        protected override bool GetDefaultValue(IDemande demande)
        {
            // The fallback value is false.
            return false;
        }

        #endregion
    }
}
