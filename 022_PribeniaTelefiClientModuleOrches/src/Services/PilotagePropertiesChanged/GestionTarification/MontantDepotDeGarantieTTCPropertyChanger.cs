/*
 * Recomputes the deposit rate whenever the watched deposit amount on a demande changes. The rate
 * is computed by TauxCalculateur relative to the purchase price including tax and written back
 * through result. Unlike the other amount changers shown, no HT counterpart is derived here.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ServiceAsSpecificInterface, typeof(IPropertyChanger))]
    public class MontantDepotDeGarantieTTCPropertyChanger : PropertyChangerPossiblePercentUniquePropertyBase
    {
        /// <summary>
        /// Rate calculator used only by CompleteChange; the constructor guarantees it is non-null.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;

        public MontantDepotDeGarantieTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange, taxeCalculateur, arrondisseur)
        {
            // The argument is checked explicitly here, because the base constructor does not
            // receive it.
            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException(nameof(tauxCalculateur));
            }

            this.TauxCalculateur = tauxCalculateur;
        }

        /// <summary>
        /// The watched property is Tarif.MontantDepotDeGarantie, as written, with no TTC suffix.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.MontantDepotDeGarantie;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The rate is computed from the deposit amount currently on the demande and the
            // purchase price TTC the calculator reads from it.
            double? taux = this.TauxCalculateur.CalculTauxParRapportMontantPrixAchatTTC(demande, demande.Tarif.MontantDepotDeGarantie);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxDepotDeGarantie, demande, taux);
        }

        /// <summary>
        /// No default deposit amount is proposed; null is returned.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }
    }
}
