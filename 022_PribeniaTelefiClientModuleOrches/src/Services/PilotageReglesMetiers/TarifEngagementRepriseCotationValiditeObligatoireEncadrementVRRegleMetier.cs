/*
 * Requires a valid buy-back quotation whenever the commitment metadata asks for the buy-back
 * amount to be bounded, raising TEL_007. EstApplicable goes through its exclusions in order: an
 * unavailable quotation on a dealer buy-back, an unknown or hand-typed model, and a stopped Argus
 * quotation on an Argus vehicle with a dealer buy-back. Only after these does it let
 * DoitEncadrerMontantDeReprise decide. EstValide picks the PREVAR or the CYSATIX validity flag
 * according to the model.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementRepriseCotationValiditeObligatoireEncadrementVRRegleMetier : RegleMetierBase
    {
        public TarifEngagementRepriseCotationValiditeObligatoireEncadrementVRRegleMetier(IReferentielRepository referentielRepository)
            : base(referentielRepository, r => r.Erreurs.TEL_007)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // SI cotation non disponible, il n'y aura pas de controle
            if (demande.MetaDonneesEngagementReprise.CotationIndisponible
                && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
            {
                return false;
            }
            //S'il n'y as pas de modele, il n'y aura pas de controle
            if (ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele)
                || demande.Bien.EstModeleSaisi)
            {
                return false;
            }

            //SI pour véhicule ARGUS, stop cotation Argus activé et type reprise concessionnaire séléctionné, il n'y aura pas de controle
            if (ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopCotationArgus, false)
                && ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne)
                && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
            {
                return false;
            }

            if(demande.MetaDonneesEngagementReprise.DoitEncadrerMontantDeReprise)
            {
                return true;
            }

            return false;

        }

        protected override bool EstValide(IDemande demande)
        {

            // Argus models use the PREVAR flag and others the CYSATIX flag. A null flag counts as
            // invalid, so a missing quotation fails the rule.
            bool estCotationValide = demande.Bien.Modele.EstModeleArgus
                ? demande.EstCotationPrevarValide.GetValueOrDefault(false)
                : demande.EstCotationCYSATIXValide.GetValueOrDefault(false);
            //Pas de prise en compte des tolérances

            return estCotationValide;
        }

    }
}
