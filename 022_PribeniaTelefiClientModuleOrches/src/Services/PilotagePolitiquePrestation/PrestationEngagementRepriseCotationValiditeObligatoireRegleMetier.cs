/*
 * Business rule, registered as a singleton IRegleMetier with error selector TEL_007, that requires
 * a valid trade-in quote for certain requests. Applicability first runs through exclusions in
 * order: an unavailable quote with a dealer trade-in, a web in-progress status with an existing
 * commitment, an unknown or typed-in model, and the stop-quote parameter combined with an EstArgus
 * base and a dealer trade-in. After that come the commercial product flags, and finally the user's
 * maintenance selection.
 */
using System;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent(ComponentLifeCycle.SINGLETON, ComponentServiceType.SPECIFIED, typeof(IRegleMetier))]
    public class PrestationEngagementRepriseCotationValiditeObligatoireRegleMetier : RegleMetierBase
    {
        public PrestationEngagementRepriseCotationValiditeObligatoireRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, (IReferentielRepository r) => r.Erreurs.TEL_007)
        {
        }

        protected override Boolean EstApplicable(IDemande demande)
        {

            if(demande.MetaDonneesEngagementReprise.CotationIndisponible && this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
            {
                return false;
            }

            if (this.ReferentielRepository.Statuts.EstEnCoursWeb(demande.Statut) && demande.Tarif != null && demande.Tarif.EngagementDeReprise != null)
            {
                return false;
            }

            if (this.ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele) || demande.Bien.EstModeleSaisi)
            {
                return false;
            }

            // The stop parameter defaults to false when unset, so this exclusion applies only when
            // the parameter reads as true.
            if (this.ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(this.ReferentielRepository.ParametreContainer.StopCotationArgus, false) && this.ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne) && this.ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
            {
                return false;
            }

            // Once past the exclusions, atout maintenance products always require the quote and
            // prioris products never do. Any other product follows
            // ASelectionnerPrestationMaintenance.
            if (this.ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenance(demande.Tarif.ProduitCommercial))
            {
                return true;
            }

            if (this.ReferentielRepository.ProduitCommercialRepository.EstAtoutMaintenancePrioris(demande.Tarif.ProduitCommercial))
            {
                return false;
            }

            return demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationMaintenance;
        }

        /// <summary>
        /// Non-Argus models rely on the CYSATIX quote, Argus models on the Prevar quote; an unknown
        /// result (null) counts as invalid.
        /// </summary>
        protected override Boolean EstValide(IDemande demande)
        {
            if (!demande.Bien.Modele.EstModeleArgus)
                return demande.EstCotationCYSATIXValide ?? false;

            return demande.EstCotationPrevarValide ?? false;
        }
    }
}
