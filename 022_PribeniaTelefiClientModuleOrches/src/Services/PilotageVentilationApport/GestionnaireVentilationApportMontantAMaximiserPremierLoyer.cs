using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    [InversionOfControlComponent(
        ComponentLifeCycle.PerDependency,
        ComponentServiceType.Singleton,
        typeof(IGestionnaireVentilationApport))]
    public class GestionnaireVentilationApportMontantAMaximiserPremierLoyer : GestionnaireVentilationApportMontantAMaximiser
    {
        public GestionnaireVentilationApportMontantAMaximiserPremierLoyer(IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur,
            Arrondisseur arrondisseur,
            TauxCalculateur tauxCalculateur)
            : base(referentielRepository, taxeCalculateur, arrondisseur, tauxCalculateur)
        {
        }

        /// <summary>
        /// Decides whether this splitter applies to the request. Long-term leases always match,
        /// then the listed lease-with-purchase-option cases, then the buy-back commitment financing
        /// types. A null request never matches.
        /// </summary>
        public override bool EstGestionnaireVentilationApportPourDemande(IDemande demande)
        {
            if (demande == null)
                return false;

            // Si la demande a des codes LLD
            var estLLD = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier);
            if (estLLD)
                return true;

            // Si la demande a des codes LOA
            var estLOA = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier);

            // Each management-company test checks ASocieteGestion first, so EstTEP and EstPRS only
            // see a request that has a company.
            if (estLOA)
            {
                // Si on est dans le cas Assurance TEP
                if (demande.MetaDonneesSocieteGestion.ASocieteGestion &&
                    ReferentielRepository.SocietesGestion.EstTEP(demande.MetaDonneesSocieteGestion.SocieteGestion))
                {
                    return true;
                }

                // Si on est dans les cas Option d'achat + maintenance
                if (ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial) ||
                    ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial) ||
                    ReferentielRepository.ProduitCommercialRepository.EstAtoutTranquillite(demande.Tarif.ProduitCommercial))
                {
                    return true;
                }

                // Si on est dans les cas LOA sans reprise
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise))
                {
                    // On est dans le cas où on a une souscription par une société de gestion
                    // ET une LOA sans reprise avec un produit PRS
                    if (demande.MetaDonneesSocieteGestion.ASocieteGestion &&
                        ReferentielRepository.SocietesGestion.EstPRS(demande.MetaDonneesSocieteGestion.SocieteGestion))
                    {
                        return true;
                    }

                    // On est dans le cas où on a une LOA sans reprise ET un usage professionnel
                    if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
                    {
                        // Within "sans reprise", either the PRS management company or professional
                        // use is enough.
                        return true;
                    }
                }
            }

            // Si on est dans le cas d'une location avec option d'achat + engagement de reprise concessionnaire/société de gestion,
            if (ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(demande.Tarif.TypeFinancement) ||
                ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(demande.Tarif.TypeFinancement))
            {
                // Checked even when the product is not lease-with-purchase-option, and whenever
                // the earlier cases did not match.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Argument order makes the first rent the maximised amount and the deposit the other. The
        /// deposit therefore gets only what exceeds the first-rent maximum, capped at its own
        /// maximum, or its minimum otherwise.
        /// </summary>
        protected override void VentileMontantApportAvecMaximisation(double? montantApportCourant,
            double? montantDepotGarantieCourant, double? montantDepotGarantieMinimum,
            double? montantDepotGarantieMaximum,
            double? montantPremierLoyerCourant, double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            // Cas classique des LLD/LOA : on ventile l'apport sur le premier loyer en le poussant à son maximum, et en tenant compte des minimums
            VentileMontantAvecMaximisation(montantApportCourant, montantPremierLoyerMinimum, montantPremierLoyerMaximum,
                montantDepotGarantieMinimum, montantDepotGarantieMaximum,
                out montantApport, out montantPremierLoyer, out montantDepotGarantie);
        }
    }
}
