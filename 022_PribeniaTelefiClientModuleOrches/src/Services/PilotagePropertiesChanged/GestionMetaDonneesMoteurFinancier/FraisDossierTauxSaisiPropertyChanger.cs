/*
 * Handles the entered dossier fee rate TTC, MetaDonneesMoteurFinancier.FraisDossierTauxTTC, in the
 * same way as the fee-amount changers. A string input is parsed to a nullable double, and null is
 * the default. CompleteChange flags the fee as modified and fills FraisDossierTauxHT. It does so
 * by passing the stored TTC rate through TaxeCalculateur.GetMontantHTWithTvaLoyer.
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
    public class FraisDossierTauxSaisiPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        #region Méthodes d'instance

        /// <summary>
        /// Calculator used solely by CompleteChange to derive FraisDossierTauxHT.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        #endregion
        #region Constructor & Destructor

        public FraisDossierTauxSaisiPropertyChanger(IServiceLocator serviceLocator,
                                                    IReferentielRepository referentielRepository,
                                                    ConverterServices converterServices,
                                                    PropertyChangerCommonCheckAndChange commonCheckAndChange,
                                                    TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Guards the only dependency this class stores itself; a null value throws at
            // construction.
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
            get { return demande => demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The modified flag is set to true on every run of this hook.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMoteurFinancier.FraisDossierModifie,
                                                             demande, true);
            // The HT rate is computed from the TTC rate read from the demande at this point,
            // through the same GetMontantHTWithTvaLoyer call the amount changers use. A null TTC
            // is passed through as is.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesMoteurFinancier.FraisDossierTauxHT, demande,
                TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.MetaDonneesMoteurFinancier.FraisDossierTauxTTC));
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // Starts null, so any rejected input returns null along with false.
            outputValue = null;

            string strValue;
            // Input that is not castable to string is refused before parsing.
            if (!inputValue.TryCast<string>(out strValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strValue);
            // A null parse result means the text was not a number, so conversion fails. Success
            // therefore never carries null.
            if (outputValue == null)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
