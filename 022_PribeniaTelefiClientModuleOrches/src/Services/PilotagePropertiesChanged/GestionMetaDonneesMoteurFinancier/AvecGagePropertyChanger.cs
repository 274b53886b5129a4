/*
 * Maps the AvecGage flag under MetaDonneesGage of an IDemande onto the single-property base. It
 * defines only the property path and a false default; no conversion or follow-up step is
 * overridden.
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
    /// Uses the same container registration as the sibling changers: IPropertyChanger, Allways,
    /// FromMethod.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod, typeof (IPropertyChanger))]
    public class AvecGagePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        #region Constructor & Destructor

        public AvecGagePropertyChanger(IServiceLocator serviceLocator,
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
            // Returning object means the bool is boxed inside the expression tree. The path goes
            // through MetaDonneesGage.
            get { return demande => demande.MetaDonneesGage.AvecGage; }
        }

        protected override bool GetDefaultValue(IDemande demande)
        {
            // Defaults to false, so no gage applies unless the flag is set.
            return false;
        }

        #endregion
    }
}
