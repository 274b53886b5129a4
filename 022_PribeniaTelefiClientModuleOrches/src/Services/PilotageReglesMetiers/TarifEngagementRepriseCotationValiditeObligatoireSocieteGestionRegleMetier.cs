/*
 * Requires a valid buy-back quotation for management-company buy-backs and for dealer buy-backs on
 * an Argus base, raising TEL_007, the same error as the bounding rule above. EstApplicable first
 * applies its exclusions: an unknown or hand-typed model, an unavailable quotation on a dealer
 * buy-back, a stopped Argus quotation with a dealer buy-back on an Argus base, and TELEFI4
 * business. EstValide checks the quotation flag. Outside Argus bases it also checks that the
 * rounded reference amount equals the rounded CYSATIX amount. Arrondisseur and TauxCalculateur are
 * injected and checked for null.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementRepriseCotationValiditeObligatoireSocieteGestionRegleMetier : RegleMetierBase


    {
        private readonly Arrondisseur Arrondisseur;
        private readonly TauxCalculateur TauxCalculateur;

        public TarifEngagementRepriseCotationValiditeObligatoireSocieteGestionRegleMetier(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur)
            : base(referentielRepository, r => r.Erreurs.TEL_007)
        {
            // Both dependencies are rejected when null, so construction fails right away rather
            // than during a check.
            if (null == arrondisseur)
            {
                throw new ArgumentNullException("arrondisseur");
            }
            if (null == tauxCalculateur)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }

            this.Arrondisseur = arrondisseur;
            this.TauxCalculateur = tauxCalculateur;
        }

        protected override bool EstApplicable(IDemande demande)
        {

            //S'il n'y as pas de modele, il n'y aura pas de controle
            if (ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele)
                || demande.Bien.EstModeleSaisi)
            {
                return false;
            }

            // SI cotation non disponible, il n'y aura pas de controle
            if (demande.MetaDonneesEngagementReprise.CotationIndisponible
                && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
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

            //0. Cas spécifique : le contrôle est désactivé lorsqu'il s'agit d'une affaire TELEFI4
            if (demande.Tarif.EstAffaireTelefi4)
            {
                return false;
            }

            //1. si on à le type reprise société de gestion en set de controle

            return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise)
                || (ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne) && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise));
        }

        protected override bool EstValide(IDemande demande)
        {
            bool estCotationValide;
            double? calculCysatixArrondi;
            double? montantReprisePersonnaliseArrondiDefaut;

            // On an Argus base only the PREVAR flag matters, and no amount comparison is made.
            if (demande.Bien != null && ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne))
            {
                estCotationValide = demande.EstCotationPrevarValide.GetValueOrDefault(false);
                if (!estCotationValide)
                {
                    return false;
                }

            }
            else
            {
                // The flag is chosen as in the bounding rule: an Argus model uses PREVAR, others
                // use CYSATIX, and a null flag counts as invalid.
                estCotationValide = demande.Bien.Modele.EstModeleArgus
                                  ? demande.EstCotationPrevarValide.GetValueOrDefault(false)
                                  : demande.EstCotationCYSATIXValide.GetValueOrDefault(false);
                if (!estCotationValide)
                {
                    return false;
                }

                // Both amounts are rounded the same way before the equality test.
                calculCysatixArrondi = Arrondisseur.ArrondisParDefaut(demande.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT);

                montantReprisePersonnaliseArrondiDefaut = Arrondisseur.ArrondisParDefaut(demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX);

                // Without a reference amount the comparison is skipped, and the rule passes on the
                // flag alone.
                if (calculCysatixArrondi.HasValue)
                {
                    // This is an exact equality after rounding: if both round to 12000 the rule
                    // passes. A null CYSATIX amount counts as 0, so the rule fails unless the
                    // reference also rounds to 0.
                    if (calculCysatixArrondi.Value != montantReprisePersonnaliseArrondiDefaut.GetValueOrDefault())
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
