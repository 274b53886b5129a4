/*
 * Manages the FraisGage choice under MetaDonneesGage of an IDemande, a referential IFraisGage
 * object, through PropertyChangerUniqueReferentielPropertyBase. It names both the object path and
 * its Code path and defaults to null. It resolves input against ReferentielRepository.FraisGage
 * and overrides CompleteChange with an empty body.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionMetaDonneesMoteurFinancier
{
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class FraisGagePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IFraisGage>
    {
        #region Constructor & Destructor

        public FraisGagePropertyChanger(IServiceLocator serviceLocator,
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
            get { return demande => demande.MetaDonneesGage.FraisGage; }
        }

        protected override Expression<Func<IDemande, object>> PropertyExpressionCode
        {
            // This Code path sits alongside the object path above, and both go through
            // MetaDonneesGage.
            get { return demande => demande.MetaDonneesGage.FraisGage.Code; }
        }

        /// <summary>
        /// Empty override: no follow-up property changes are made after FraisGage changes. No base
        /// CompleteChange runs either, because base is not called.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
        }

        protected override IFraisGage GetDefaultValue(IDemande demande)
        {
            // The default is null, so no fee is selected unless an input resolves to one.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IFraisGage outputValue)
        {
            // Both the lookup result and the success flag come from TryGet on the FraisGage
            // referential.
            return ReferentielRepository.FraisGage.TryGet(inputValue, out outputValue);
        }

        #endregion
    }
}
