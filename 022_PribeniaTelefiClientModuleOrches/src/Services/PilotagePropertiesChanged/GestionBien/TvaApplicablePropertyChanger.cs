/*
 * Handles the boolean Bien.TvaApplicable, default false. CompleteChange acts only when the
 * ActivationCreditBallon parameter reads as false and the user's
 * ActivationCreditBallonParApporteur is false. It then recomputes the allowed reprise engagement
 * types as the intersection of what the product referential and the price policy each allow,
 * sorted by Order, and stores them on the request. Finally, it adds a TVA_01 error and sets
 * TvaNonAutorise when VAT is applicable together with a concessionnaire reprise.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class TvaApplicablePropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        public TvaApplicablePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.TvaApplicable;

        protected override bool GetDefaultValue(IDemande demande)
        {
            return false;
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Inside the branch below this is always true, because the branch is entered only when
            // ActivationCreditBallonParApporteur is false.
            bool fraisImmatriculationMaj = !demande.Utilisateur.ActivationCreditBallonParApporteur;

            // A missing parameter counts as true, so the recomputation runs only when the
            // parameter reads as false.
            if (!ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActivationCreditBallon, true)
                && !demande.Utilisateur.ActivationCreditBallonParApporteur)
            {
                bool estBienNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien?.EtatVehicule);

                // Cleared before the check so that an earlier refusal does not persist; it is set
                // again below only if the conflict still holds.
                demande.Bien.TvaNonAutorise = false;

                // Both managers are queried with the same product, VAT, new-vehicle and fees
                // arguments, so their results differ only by each manager's own rules.
                var typeReprisesProduit = demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetTypesEngagementRepriseAutorises(
                    demande.Tarif.ProduitCommercial,
                    demande.Tarif.ProduitFinancier,
                    demande.Bien.TvaApplicable,
                    estBienNeuf,
                    fraisImmatriculationMaj);

                var typeReprisesCellule = demande.MetaDonneesPolitiquePrix.ProduitFinancementAutorisationManager.GetTypesEngagementRepriseAutorises(
                    demande.Tarif.ProduitCommercial,
                    demande.Tarif.ProduitFinancier,
                    demande.Bien.TvaApplicable,
                    estBienNeuf,
                    fraisImmatriculationMaj);

                // Only types allowed by both managers are kept, and Intersect also drops
                // duplicates; the result is then sorted by Order.
                var typeReprisesIntersectionTriee = typeReprisesProduit.Intersect(typeReprisesCellule).OrderBy(t => t.Order).ToList();

                demande.ReferentielDemande.TypesEngagementReprise = typeReprisesIntersectionTriee;

                // Checked against the reprise type already chosen on the tariff: with VAT
                // applicable and a concessionnaire reprise, TVA_01 goes to validation and
                // TvaNonAutorise becomes true.
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise) && demande.Bien.TvaApplicable)
                {
                    demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.TVA_01);
                    demande.Bien.TvaNonAutorise = true;
                }
            }
        }
    }
}
