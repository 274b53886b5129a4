/*
 * Handles changes to the seller comments held on a demande's tarif as one plain string property,
 * registered with the container as a transient IPropertyChanger.
 */
using JetBrains.Annotations;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, typeof(IPropertyChanger))]
    public class CommentairesVendeurPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public CommentairesVendeurPropertyChanger([NotNull] IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            // Tarif.CommentairesVendeur is the only property this changer targets; the class adds
            // no follow-up changes of its own, so setting the comments touches no other field
            // through this class.
            get { return d => d.Tarif.CommentairesVendeur; }
        }

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is an empty string, not null.
            return string.Empty;
        }
    }
}
