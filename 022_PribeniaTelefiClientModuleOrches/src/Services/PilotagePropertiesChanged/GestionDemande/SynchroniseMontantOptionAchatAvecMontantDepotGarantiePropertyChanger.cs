/*
 * Drives the boolean SynchroniseMontantOptionAchatAvecMontantDepotGarantie flag, found under
 * MetaDonneesMontantOptionAchat of an IDemande, through the single-property base. Only the
 * property path and a default of true are defined here. Conversion and follow-up changes are not
 * overridden, so this class itself touches no other property.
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
    /// Registered as an IPropertyChanger with the Allways lifecycle and the FromMethod service
    /// type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class SynchroniseMontantOptionAchatAvecMontantDepotGarantiePropertyChanger :
        PropertyChangerUniquePropertyBase<bool>
    {
        #region Constructor & Destructor

        public SynchroniseMontantOptionAchatAvecMontantDepotGarantiePropertyChanger(IServiceLocator serviceLocator,
                                                                                    IReferentielRepository
                                                                                        referentielRepository,
                                                                                    ConverterServices converterServices,
                                                                                    PropertyChangerCommonCheckAndChange
                                                                                        commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion
        #region Méthodes d'instance locale

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // The path crosses MetaDonneesMontantOptionAchat. Because the lambda returns
                // object, the bool value is boxed by a conversion node in the expression tree.
                return
                    demande => demande.MetaDonneesMontantOptionAchat.SynchroniseMontantOptionAchatAvecMontantDepotGarantie;
            }
        }

        protected override bool GetDefaultValue(IDemande demande)
        {
            // Defaults to true, so synchronisation is on unless a change sets it off.
            return true;
        }

        #endregion
    }
}
