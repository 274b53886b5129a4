using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Classe de pilotage de la propriete MontantPrixAchatTTC
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.CustomerShared, typeof(IPropertyChanger))]
    public class MontantPrixAchatTTCPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        /// <summary>
        /// Only assigned in the constructor and not read in this class; the null check there still
        /// makes construction fail fast when no tax calculator is injected.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Unlike the tax calculator, this dependency is not null-checked, so a missing instance
        /// only surfaces when a configured asset changes price.
        /// </summary>
        private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceLocator">ServiceLocator</param>
        /// <param name="referentielRepository">ReferentielRepository</param>
        /// <param name="converterServices">ConverterServices</param>
        /// <param name="commonCheckAndChange">CommonCheckAndChange</param>
        /// <param name="taxeCalculateur">TaxeCalculateur</param>
        /// <param name="piloteBienConfigurateurModele">Instance de la classe <see cref="PiloteBienConfigurateurModele"/></param>
        public MontantPrixAchatTTCPropertyChanger(
                IServiceLocator serviceLocator,
                IReferentielRepository referentielRepository,
                ConverterServices converterServices,
                PiloteBienConfigurateurModele piloteBienConfigurateurModele,
                PropertyChangerCommonCheckAndChange commonCheckAndChange,
                TaxeCalculateur taxeCalculateur) : base(serviceLocator: serviceLocator, referentielRepository: referentielRepository, converterServices: converterServices, commonCheckAndChange: commonCheckAndChange)
        {
            this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele;
            this.TaxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException(nameof(taxeCalculateur));
        }

        /// <summary>
        /// Propriété à modifier
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression { get { return d => d.Bien.MontantPrixAchatTTC; } }

        /// <summary>
        /// Traitements complémentaire apres le changement de la valeur
        /// </summary>
        /// <param name="result">Résultat de l'opération</param>
        /// <param name="demande">Demande</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // For a vehicle with a known condition code, the entered purchase price also becomes
            // the reference valuation, so both stay equal until something else overwrites
            // ValeurArgus.
            if (!string.IsNullOrEmpty(demande.Bien.EtatVehicule.Code))
            {
                demande.Bien.ValeurArgus = demande.Bien.MontantPrixAchatTTC;
            }

            // A configured asset delegates the follow-up to the model configurator; otherwise the
            // net price is recomputed directly. Exactly one of the two runs for each change.
            if (demande.MetaDonneesConfigurationBien.EstConfigure)
            {
                this.PiloteBienConfigurateurModele.PrixAchatTTCCompleteChange(ref result, demande);
            }
            else
            {
                this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
            }
        }

        /// <summary>
        /// Retourne la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <returns>Valeur par défaut</returns>
        protected override double? GetDefaultValue(IDemande demande)
        {
            // No default price: a cleared or reset amount stays null rather than zero.
            return null;
        }

        /// <summary>
        /// Convertion de la valeur d'entrée en valeur de sortie
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="inputValue">Valeur d'entrée</param>
        /// <param name="outputValue">Valeur de sortie</param>
        /// <returns>True si la conversion est possible, sinon false</returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            outputValue = null;
            // Only string input is accepted; a numeric value passed as double is rejected here
            // rather than converted.
            if (!inputValue.TryCast(out string stringValue))
            {
                return false;
            }

            outputValue = this.ConverterServices.StringToDoubleNullable(stringValue);
            // A string that does not parse, or parses to null, is treated as a failed conversion,
            // so an empty entry cannot set the price.
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
