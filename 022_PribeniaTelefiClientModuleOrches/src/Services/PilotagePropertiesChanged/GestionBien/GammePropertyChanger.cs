/*
 * Handles Bien.Gamme, a referential IGamme, through PropertyChangerUniqueReferentielPropertyBase,
 * with a null default. Input is resolved against the referential Gammes within the request's
 * current FiltreRechercheModele. When the gamme changes, CompleteChange turns off the
 * model-loading flags and clears model data tied to the previous choice. It then copies the new
 * gamme into the model search filter. Finally, it asks PropertyChangerCommonCheckAndChange to
 * reset the cotation and reprise engagement and to complete the filter change.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class GammePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IGamme>
    {
        public GammePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, 
                                               PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Gamme;

        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Bien.Gamme.Code;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            bool stopBienCYSATIX = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);

            // Both DoitCharger flags are set to false whatever the identification mode.
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleArgusComplet, demande, false);
            result.ChangePropertyWithNotificationIfNecessary(d => d.DoitChargerModeleSiv, demande, false);
            // Registration and model fields are cleared only when the vehicle was not identified
            // by plate search; in plate-search mode they are kept.
            if (!ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculation, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.ImmatriculationRecherche, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
            }
            // Manual model entry is always cleared: ModeleSaisi becomes an empty string, not null,
            // and EstModeleSaisi becomes false.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, string.Empty);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.EstModeleSaisi, demande, false);
            // The filter takes demande.Bien.Gamme as it stands when CompleteChange runs. This
            // happens before BienFiltreCompleteChange, so that call sees the updated gamme in
            // FiltreRechercheModele.
            result.ChangePropertyWithNotificationIfNecessary(d => d.FiltreRechercheModele.Gamme, demande, demande.Bien.Gamme);

            // Runs after all the field resets above and before the filter completion.
            CommonCheckAndChange.ReinitialisaterCotationEtEngagementDeReprise(ref result, demande);

            CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
        }

        protected override IGamme GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IGamme outputValue)
        {

            // The lookup also receives FiltreRechercheModele, so how an input resolves depends on
            // the filter passed along and not only on inputValue.
            return ReferentielRepository.Gammes.TryGet(demande.FiltreRechercheModele, inputValue, out outputValue);
        }
    }

}
