/*
 * Handles an entered flat TTC amount for the dossier fee, stored in
 * MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC. An incoming value must be a string
 * that ConverterServices parses into a number, and a null default stands for no amount.
 * CompleteChange flags the fee as modified. It then recomputes the matching HT amount with the
 * injected TaxeCalculateur, so TTC and HT stay paired on the demande.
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
    public class FraisDossierMontantForfaitaireTTCSaisiPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        #region Méthodes d'instance

        /// <summary>
        /// Tax calculator used only in CompleteChange to derive the HT amount. The constructor
        /// guarantees it is non-null.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        #endregion
        #region Constructor & Destructor

        public FraisDossierMontantForfaitaireTTCSaisiPropertyChanger(IServiceLocator serviceLocator,
                                                                     IReferentielRepository referentielRepository,
                                                                     ConverterServices converterServices,
                                                                     PropertyChangerCommonCheckAndChange
                                                                         commonCheckAndChange,
                                                                     TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Fails fast at construction rather than with a NullReferenceException later in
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
            get { return demande => demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // First step: FraisDossierModifie becomes true every time this hook runs, whatever the
            // new amount is.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesMoteurFinancier.FraisDossierModifie,
                                                             demande, true);
            // The HT value is derived from the TTC amount read back from the demande, not from the
            // converted input. It therefore reflects whatever TTC the demande holds when this hook
            // runs. A null TTC is passed to GetMontantHTWithTvaLoyer as is.
            result.ChangePropertyWithNotificationIfNecessary(
                d => d.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireHT,
                demande,
                TaxeCalculateur.GetMontantHTWithTvaLoyer(
                    demande.MetaDonneesMoteurFinancier.FraisDossierMontantForfaitaireTTC));
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // Assigned first so that every false return leaves the output null; this also
            // satisfies the out-parameter rule.
            outputValue = null;

            string strValue;
            // Only string input goes further; anything that fails TryCast<string> is rejected.
            if (!inputValue.TryCast<string>(out strValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strValue);
            // A string the converter cannot turn into a number yields null and is rejected. So
            // this method never succeeds with a null amount, even though the property type allows
            // null.
            if (outputValue == null)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
