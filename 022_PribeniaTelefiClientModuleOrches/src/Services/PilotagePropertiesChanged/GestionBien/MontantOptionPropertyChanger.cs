namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    using System;
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

    /// <summary>
    /// Représente le changeur de propriété optimisé MONTANTOPTION.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.InterfaceDirect, typeof(IPropertyChanger))]
    public class MontantOptionPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {

        private readonly TaxeCalculateur TaxeCalculateur;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MontantOptionPropertyChanger" /> class.
        /// </summary>
        /// <param name="serviceLocator">Le serviceLocator.</param>
        /// <param name="referentielRepository">Le repository des référentiels.</param>
        /// <param name="converterServices">Les services de conversion de type.</param>        
        /// <param name="commonCheckAndChange">Les vérifications et changements communs.</param>
        /// <param name="taxeCalculateur">Le calculateur de taxes.</param>
        public MontantOptionPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A null calculator is rejected here, because every option change computes a pre-tax
            // amount with it.
            this.TaxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException("taxeCalculateur");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets expression de la propriété optimisée.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get
            {
                // The changer is driven by the amount including tax; the pre-tax amount is always
                // derived from it and never entered.
                return d => d.Bien.MontantOptionsTTC;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Complète la mise à jour de la propriété.
        /// </summary>
        /// <param name="result">Les résultats du changement.</param>
        /// <param name="demande">La demande.</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The VAT-inclusive amount is converted with the vehicle's VAT rate, and the result
            // goes to MontantOptionsHT.
            var montantOptionsHT = this.TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.MontantOptionsTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantOptionsHT, demande, montantOptionsHT);
        }

        /// <summary>
        /// Récupère la valeur par défaut de la propriété optimisable.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <returns> La valeur de la propriété optimisable. </returns>
        protected override double? GetDefaultValue(IDemande demande)
        {
            // Clearing the amount sets it to null rather than 0.
            return null;
        }

        /// <summary>
        /// Tente de convertir la valeur.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="inputValue">La valeur en entrée.</param>
        /// <param name="outputValue">La valeur convertie en sortie.</param>
        /// <returns>
        /// <c>true</c> si l'opération est réalisée avec succès; sinon <c>false</c>.
        /// </returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            outputValue = null;

            // Only string input is accepted; any other type is rejected before conversion is
            // attempted.
            if (!inputValue.TryCast(out string stringValue))
            {
                return false;
            }

            outputValue = this.ConverterServices.StringToDoubleNullable(stringValue);
            // Text that does not parse counts as a failed conversion rather than a null amount, so
            // it cannot clear the value.
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
