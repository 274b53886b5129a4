/*
 * Manages the Statut of an IDemande, which is a referential IStatut object rather than a plain
 * value. Through PropertyChangerUniqueReferentielPropertyBase it names two paths: the Statut
 * object and its Code. It then supplies a default status and a lookup that turns incoming input
 * into an IStatut from the referential repository.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    /// <summary>
    /// Registered as an IPropertyChanger with the Allways lifecycle and the FromMethod service
    /// type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class StatutPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IStatut>
    {
        #region Constructor & Destructor

        public StatutPropertyChanger(IServiceLocator serviceLocator,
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
            get { return demande => demande.Statut; }
        }

        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            // This second path targets the Code of the current status, alongside the object path
            // above.
            get { return demande => demande.Statut.Code; }
        }

        protected override IStatut GetDefaultValue(IDemande demande)
        {
            // The default is the EnMontage entry taken from the Statuts referential, not null.
            return ReferentielRepository.Statuts.EnMontage;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IStatut outputValue)
        {
            // Conversion is a lookup. TryGet on ReferentielRepository.Statuts decides both whether
            // it succeeds and which IStatut is returned.
            return ReferentielRepository.Statuts.TryGet(inputValue, out outputValue);
        }

        #endregion
    }
}
