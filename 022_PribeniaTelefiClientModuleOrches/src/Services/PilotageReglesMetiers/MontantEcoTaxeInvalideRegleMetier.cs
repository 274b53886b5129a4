/*
 * Checks that an entered ecotaxe amount on an automobile good with a referential model matches an
 * active bonus or malus entry in the referential, and reports TEL_138 as a non-warning. Bonus
 * goods are compared with bonus entries and all others with malus entries. For non-agency users,
 * only entries whose validity period contains the current application time count. Agency users can
 * match any active entry, whatever its period.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class MontantEcoTaxeInvalideRegleMetier : RegleMetierBase
    {
        private readonly IApplicationDateTime ApplicationDateTime;      
       
        public MontantEcoTaxeInvalideRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
           : base(referentielRepository, r => r.Erreurs.TEL_138, estAvertissement: false)
        {
            this.ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException("applicationDateTime");
        }

        protected override bool EstApplicable(IDemande demande)
        {
            bool estAffaireNouveauProduit = !demande.Bien.EstEcotaxeBonus;

            // Goods not flagged as bonus are checked only when the
            // AfficherMessageEcotaxeEnMontageAffaire feature is active. Bonus goods skip this
            // gate.
            if (!ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.AfficherMessageEcotaxeEnMontageAffaire)
                && estAffaireNouveauProduit)
            {
                return false;
            }

            // Applicable si :
            // - bien automobile
            // - bien avec modele
            // - bien avec un montant de ecotaxe renseigné et different de 0
            if (ReferentielRepository.Marches.EstAutomobile(demande.Marche)
                && demande.Bien.AModeleReferentiel
                && demande.Bien.MontantEcotaxe.HasValue && demande.Bien.MontantEcotaxe != 0)
            {
                return true;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // This query has no date filter and is read only for agency users.
            var ecoTaxesActivesValides = ReferentielRepository.EcoTaxes.GetAllActive();
            // This is the same active list narrowed to entries whose validity period includes
            // ApplicationDateTime.Now. Where is deferred, so the period test runs when Any
            // enumerates it.
            var ecoTaxesValidesActives = ReferentielRepository.EcoTaxes.GetAllActive()
                                            .Where(e => e.PeriodeValidite.IsInRange(this.ApplicationDateTime.Now));

            if (demande.Bien.EstEcotaxeBonus)
            {
                if (!demande.Utilisateur.EstAgence())
                {
                    // Referential amounts are compared by absolute value, so a stored bonus of
                    // -1000 matches an entered 1000. A negative entered amount can never match.
                    return ecoTaxesValidesActives.Any(e => e.EstBonus() && Math.Abs(e.Montant) == demande.Bien.MontantEcotaxe);
                }

                return ecoTaxesActivesValides.Any(e => e.EstBonus() && Math.Abs(e.Montant) == demande.Bien.MontantEcotaxe);
            }

            if (!demande.Utilisateur.EstAgence())
            {
                return ecoTaxesValidesActives.Any(e => e.EstMalus() && Math.Abs(e.Montant) == demande.Bien.MontantEcotaxe);
            }

            // Agency users with a non-bonus good pass if any active malus entry, in or out of its
            // validity period, has the same absolute amount.
            return ecoTaxesActivesValides.Any(e => e.EstMalus() && Math.Abs(e.Montant) == demande.Bien.MontantEcotaxe);
        }
    }
}
