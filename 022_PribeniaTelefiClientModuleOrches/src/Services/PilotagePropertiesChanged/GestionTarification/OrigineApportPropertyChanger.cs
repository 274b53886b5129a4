/*
 * Handles the Tarif.OrigineApport reference-data value of a demande. Raw inputs are converted by
 * lookup in ReferentielRepository.OrigineApport, and the default is null. An OrigineApportFinder
 * is required at construction and kept in a field, alongside the four dependencies passed to the
 * base.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.Specified, typeof(IPropertyChanger))]
    public class OrigineApportPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IOrigineApport>
    {
        /// <summary>
        /// This is a required dependency: construction throws ArgumentNullException when it is
        /// null.
        /// </summary>
        private readonly OrigineApportFinder _origineApportFinder;

        public OrigineApportPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange,
            OrigineApportFinder origineApportFinder)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            if (origineApportFinder == null)
            {
                throw new ArgumentNullException(nameof(OrigineApportFinder));
            }

            _origineApportFinder = origineApportFinder;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.OrigineApport;
        /// <summary>
        /// The code path is the property path followed by .Code on the same OrigineApport object.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Tarif.OrigineApport.Code;

        protected override IOrigineApport GetDefaultValue(IDemande demande)
        {
            // Unlike the descriptif changer, the default is no entry at all, with no repository
            // lookup for a fallback code.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IOrigineApport outputValue)
        {
            // Returns true only when the repository finds an entry for inputValue, and the out
            // value comes straight from that lookup.
            return ReferentielRepository.OrigineApport.TryGet(inputValue, out outputValue);
        }
    }
}
