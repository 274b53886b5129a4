/*
 * Handles changes to a demande's DescriptifCampagne, a reference-data value identified by a string
 * code. Raw inputs become an IDescriptifCampagne by lookup in
 * ReferentielRepository.DescriptifsCampagne, and the entry coded "SANS" is the default.
 * CompleteChange takes the descriptif already on the demande and rebuilds the demande's Canal from
 * that descriptif, the canal's origin and campaign, and today's application date. It then writes
 * both properties, so the descriptif and the canal move together.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.Specified, typeof(IPropertyChanger))]
    public class DescriptifCampagnePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IDescriptifCampagne>
    {
        /// <summary>
        /// Supplies the Today date used to pick the canal for the current application day; it is
        /// never null after construction.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        public DescriptifCampagnePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            IApplicationDateTime applicationDateTime,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            if (applicationDateTime == null)
                throw new ArgumentNullException(nameof(applicationDateTime));

            ApplicationDateTime = applicationDateTime;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.DescriptifCampagne;
        /// <summary>
        /// The code path goes through Canal.DescriptifCampagneCode, not DescriptifCampagne.Code, so
        /// the code is read from the canal object.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Canal.DescriptifCampagneCode;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Every lookup here reads the current demande.Canal before Canal is replaced below, so
            // the new canal keeps the old canal's origin and campaign codes.
            var origine = ReferentielRepository.Origines.Get(demande.Canal.OrigineCode);
            var campagne = ReferentielRepository.Campagnes.Get(demande.Canal.CampagneCode);
            // The descriptif is fetched again by the code of the value already on the demande, and
            // that repository instance is what gets written back.
            var descriptifCampagne = ReferentielRepository.DescriptifsCampagne.Get(demande.DescriptifCampagne.Code);
            var today = ApplicationDateTime.Today;
            // The canal depends on all four inputs, so the same origin, campaign and descriptif
            // can give a different canal on another day.
            var canal = ReferentielRepository.Canaux.Get(origine, campagne, descriptifCampagne, today);

            // DescriptifCampagne is written first and Canal second, both through result rather
            // than by direct assignment.
            result.ChangePropertyWithNotificationIfNecessary(d => d.DescriptifCampagne, demande, descriptifCampagne);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Canal, demande, canal);
        }

        protected override IDescriptifCampagne GetDefaultValue(IDemande demande)
        {
            IDescriptifCampagne descriptifCampagne;
            // The boolean result is discarded, so a missing entry is not reported here; the
            // default is whatever TryGet leaves in the out parameter.
            ReferentielRepository.DescriptifsCampagne.TryGet("SANS", out descriptifCampagne);
            return descriptifCampagne;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IDescriptifCampagne outputValue)
        {
            // Conversion succeeds only when the repository finds an entry for inputValue, and the
            // out value is that lookup's result.
            return ReferentielRepository.DescriptifsCampagne.TryGet(inputValue, out outputValue);
        }
    }
}
