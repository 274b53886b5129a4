/*
 * Handles the boolean Bien.LivraisonImmediate, which defaults to false. When the flag is true
 * after a change, CompleteChange sets Bien.DateLivraison to the request's DateReferenceLivraison.
 * For Scrivener dossiers, that date is pushed back by a configurable number of days. When the flag
 * is false, the delivery date is left as it is.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class LivraisonImmediatePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public LivraisonImmediatePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, 
                                                 IApplicationDateTime applicationDateTime)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Rejects a missing IApplicationDateTime at construction.
            ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException(nameof(applicationDateTime));
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.LivraisonImmediate;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            if (demande.Bien.LivraisonImmediate)
            {
                DateTime dateReference = demande.Bien.DateReferenceLivraison;

                // Only Scrivener dossiers get the offset; other requests use the reference date
                // unchanged.
                if(demande.EstUnDossierScrivener)
                {
                    var parametre = ReferentielRepository.ParametreContainer.DelaiLivraisonImmediateMinimumPourScrivener;
                    double defaultValue = 0;
                    // The offset comes from DelaiLivraisonImmediateMinimumPourScrivener. If that
                    // parameter is null or its value is not a double, 3 days are used. For
                    // example, reference day D with the parameter absent gives D+3, and a value of
                    // 5 gives D+5.
                    if (parametre is null || !parametre.Value.TryCast<double>(out defaultValue))
                    {
                        defaultValue = 3;
                    }

                    // AddDays accepts fractional days, so a parameter value of 1.5 adds 36 hours.
                    dateReference = dateReference.AddDays(defaultValue);
                }

                // The delivery date is written through result only inside the LivraisonImmediate
                // branch.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateLivraison, demande, dateReference);
            }
        }

        protected override bool GetDefaultValue(IDemande demande)
        {
            return false;
        }
    }
}
