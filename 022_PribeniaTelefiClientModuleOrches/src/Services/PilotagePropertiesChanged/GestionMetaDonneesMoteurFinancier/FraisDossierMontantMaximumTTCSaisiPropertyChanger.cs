/*
 * Treats the maximum dossier fee TTC, in MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC,
 * as an entered value. Input strings are parsed to a nullable double by ConverterServices, with
 * null as the default. CompleteChange then sets FraisDossierModifie and writes
 * FraisDossierMontantMaximumHT, computed from the TTC by the injected TaxeCalculateur.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionMetaDonneesMoteurFinancier
{
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod,
                                 typeof (IPropertyChanger))]
    public class FraisDossierMontantMaximumTTCSaisiPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        #region Méthodes d'instance

        /// <summary>
        /// Injected calculator, needed only by CompleteChange for the TTC-to-HT step.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        #endregion
        #region Constructor & Destructor

        public FraisDossierMontantMaximumTTCSaisiPropertyChanger(IServiceLocator serviceLocator,
                                                                 IReferentielRepository referentielRepository,
                                                                 ConverterServices converterServices,
                                                                 PropertyChangerCommonCheckAndChange commonCheckAndChange,
                                                                 TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A missing calculator is rejected at construction, with the parameter name in the
            // exception.
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }

            TaxeCalculateur = taxeCalculateur;
        }

        #endregion
        #region Méthodes d'instance locale

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return demande => demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Each run sets the modified flag to true, whatever value was entered.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMoteurFinancier.FraisDossierModifie,
                                                             demande, true);
            // The HT maximum is computed from the TTC maximum currently on the demande, so the two
            // stay paired. A null TTC goes to GetMontantHTWithTvaLoyer unchanged.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumHT, demande,
                TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMaximumTTC));
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // The out value starts as null, so both failure returns hand back null.
            outputValue = null;

            string strValue;
            // Non-string input fails here, before any parsing.
            if (!inputValue.TryCast<string>(out strValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strValue);
            // A null parse result counts as failure, so a successful return always carries a
            // number.
            if (outputValue == null)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
