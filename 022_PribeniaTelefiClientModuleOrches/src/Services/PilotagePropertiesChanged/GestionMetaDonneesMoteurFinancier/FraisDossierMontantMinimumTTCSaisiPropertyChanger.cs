/*
 * Handles the entered minimum dossier fee TTC, held in
 * MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC, with null meaning no minimum is set.
 * Conversion accepts only strings that ConverterServices can parse into a number. CompleteChange
 * marks the fee as modified and stores the HT minimum. That HT value is derived by the injected
 * TaxeCalculateur from the TTC now on the demande.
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
    [InversionOfControlComponent(ComponentLifeCycle.Allways, ComponentServiceType.FromMethod, typeof (IPropertyChanger))
    ]
    public class FraisDossierMontantMinimumTTCSaisiPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        #region Méthodes d'instance

        /// <summary>
        /// Calculator kept for the TTC-to-HT conversion done in CompleteChange.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        #endregion
        #region Constructor & Destructor

        public FraisDossierMontantMinimumTTCSaisiPropertyChanger(IServiceLocator serviceLocator,
                                                                 IReferentielRepository referentielRepository,
                                                                 ConverterServices converterServices,
                                                                 PropertyChangerCommonCheckAndChange commonCheckAndChange,
                                                                 TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A null calculator throws ArgumentNullException here instead of failing later in
            // CompleteChange.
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
            get { return demande => demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Sets FraisDossierModifie to true before recomputing the HT minimum.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMoteurFinancier.FraisDossierModifie,
                                                             demande, true);
            // Reads the TTC minimum back from the demande and converts it with
            // GetMontantHTWithTvaLoyer. The HT value therefore follows the stored TTC, not the raw
            // input.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumHT, demande,
                TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierMontantMinimumTTC));
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // Pre-set to null so the output is defined on every early return.
            outputValue = null;

            string strValue;
            // Rejects any input that does not pass TryCast<string>.
            if (!inputValue.TryCast<string>(out strValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strValue);
            // An unparsable string yields null, which is treated as failure rather than as
            // clearing the amount.
            if (outputValue == null)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
