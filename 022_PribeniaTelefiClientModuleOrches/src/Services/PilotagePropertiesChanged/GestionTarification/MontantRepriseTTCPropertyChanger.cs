/*
 * Handles a change of the trade-in amount TTC. It derives the HT amount and sets the reference
 * trade-in amounts that the shared trade-in rate calculation uses. The reference amounts equal the
 * entered amounts unless capping is required and the quotation is valid. In that case they come
 * from the partner future value HT in the quotation response.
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
    public class MontantRepriseTTCPropertyChanger : PropertyChangerPossiblePercentUniquePropertyBase
    {
        public MontantRepriseTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange, taxeCalculateur, arrondisseur)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.MontantRepriseTTC;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            double? montantDeRepriseTTC = demande.Tarif.MontantRepriseTTC;
            // The HT amount is converted from the entered TTC amount with the rent VAT helper.
            double? montantDeRepriseHT = this.TaxeCalculateur.GetMontantHTWithTvaLoyer(montantDeRepriseTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantRepriseHT, demande, montantDeRepriseHT);

            // Dans l'attente de la mis en oeuvre de l'encadrement des montants et taux
            // EngagementDeReprise|MontantRepriseDeReference = MontantRepriseRenseigne
            double? montantDeReferenceTTC = montantDeRepriseTTC;
            // By default the reference amounts mirror the entered trade-in amounts, TTC and HT.
            double? montantDeReferenceHT = montantDeRepriseHT;

            // Réencadrement du montant de reprise
            bool estCotationValide  = (demande.Bien.Modele != null && demande.Bien.Modele.EstModeleArgus) ? (demande.EstCotationPrevarValide ?? false) : (demande.EstCotationCYSATIXValide ?? false);
            // The quotation source depends on the model. An Argus model uses
            // EstCotationPrevarValide; any other case, including a null model, uses
            // EstCotationCYSATIXValide. A null flag counts as invalid. Capping applies only when
            // the engagement metadata asks for it and that quotation is valid.
            bool doitEncadrerMontantDeReprise = demande.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise && estCotationValide;
            if (doitEncadrerMontantDeReprise)
            {
                // When capping, the direction is reversed: HT is taken from the quotation
                // response, and TTC is derived from it with GetMontantTTCWithTvaLoyer.
                montantDeReferenceHT = demande.Tarif.EngagementDeReprise.ReponseCotation.ValeurFuturePersoPartenaireHT;
                montantDeReferenceTTC = this.TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantDeReferenceHT);
            }

            // Both reference amounts are written on every change, so they are set before
            // CalculTauxReprise runs below.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC, demande, montantDeReferenceTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT, demande, montantDeReferenceHT);

            // ...pour le calcul du taux
            this.CommonCheckAndChange.CalculTauxReprise(ref result, demande);
        }

        /// <summary>
        /// No default trade-in amount is proposed; null is returned.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }
    }
}
