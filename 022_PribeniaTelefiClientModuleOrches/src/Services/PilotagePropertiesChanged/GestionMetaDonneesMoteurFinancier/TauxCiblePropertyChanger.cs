/*
 * Links the TauxCible flag of MetaDonneesMoteurFinancier on an IDemande to the single-property
 * base. It supplies the property path and a false default; conversion and change handling stay
 * with the base.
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
    public class TauxCiblePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        #region Constructor & Destructor

        public TauxCiblePropertyChanger(IServiceLocator serviceLocator,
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
            // The path goes through MetaDonneesMoteurFinancier, and the bool is boxed to object by
            // the expression.
            get { return demande => demande.MetaDonneesMoteurFinancier.TauxCible; }
        }

        protected override bool GetDefaultValue(IDemande demande)
        {
            // Off by default.
            return false;
        }

        #endregion
    }
}
