/*
 * Reacts to a new DateMiseEnCirculation on the demande's Bien by overriding hooks of
 * PropertyChangerUniquePropertyBase. PropertyExpression picks the target, TryConvertValue turns
 * string input into a DateTime?, and GetDefaultValue gives null. CompleteChange recomputes the age
 * through the shared PropertyChangerCommonCheckAndChange, copies the date into the model search
 * filter, clears model and tax fields through the result, and sets TvaApplicable from the age.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// The attribute gives the class a Transient life cycle and IPropertyChanger as its service
    /// type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class DateMiseEnCirculationPropertyChanger : PropertyChangerUniquePropertyBase<DateTime?>
    {
        public DateMiseEnCirculationPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.DateMiseEnCirculation;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Runs before the AgeBien comparison at the end of this method, so whatever it writes
            // to the demande is what that comparison reads.
            CommonCheckAndChange.CalculAgeBien(ref result, demande);
            // Written directly on the demande rather than through result, so this copy does not go
            // through ChangePropertyWithNotificationIfNecessary.
            demande.FiltreRechercheModele.DateImmatriculation = demande.Bien.DateMiseEnCirculation;
            // When the goods are identified by plate search the model fields are left untouched;
            // for any other identification mode a new date sets all five to null.
            if (demande.MetaDonneesConfigurationBien.IdentificationBien != ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Marque, demande, null);
            }

            // Both tax amounts are set to null and DoitCalculerEcotaxe to true whatever the
            // identification mode.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
            // VAT applies up to an age of 60 and not above it, as with the model rules.
            if (demande.Bien.AgeBien <= 60)
            {
                // Worked case: AgeBien 60 still lands here and gives true, while 61 goes to the
                // else branch and gives false.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, true);
            }
            else
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TvaApplicable, demande, false);
            }
        }

        protected override DateTime? GetDefaultValue(IDemande demande) => null;

        /// <summary>
        /// Accepts only string input: any other type returns false with outputValue null, as does a
        /// string for which StringToDateTimeNullable returns no value.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out DateTime? outputValue)
        {
            outputValue = null;
            if (!inputValue.TryCast(out string valeurStr))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDateTimeNullable(inputValue);
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
