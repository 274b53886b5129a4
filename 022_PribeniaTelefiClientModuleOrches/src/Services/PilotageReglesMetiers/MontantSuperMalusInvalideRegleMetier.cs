/*
 * Checks that a positive super malus amount on an automobile asset with a referential model
 * matches an active eco-tax flagged as super malus, reporting TEL_139 when none does. Agency users
 * may match any such eco-tax. Other users must match one whose validity period contains the
 * application's current time.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier du montant du super malus invalide
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Instance, ComponentServiceType.Type, typeof(IRegleMetier))]
    public class MontantSuperMalusInvalideRegleMetier : RegleMetierBase
    {
        private readonly IApplicationDateTime ApplicationDateTime;

        public MontantSuperMalusInvalideRegleMetier(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime) : base(referentielRepository, (r) => r.Erreurs.TEL_139, true)
        {
            // The injected clock supplies the date for the validity-period check, and a null clock
            // fails construction.
            ApplicationDateTime = applicationDateTime ?? throw new ArgumentNullException(nameof(applicationDateTime));
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // The lifted > 0 comparison is false for null, so zero and negative amounts make the
            // rule not apply.
            return ReferentielRepository.Marches.EstAutomobile(demande.Marche) && demande.Bien.AModeleReferentiel && demande.Bien.MontantSuperMalus.HasValue && demande.Bien.MontantSuperMalus > 0;
        }

        protected override bool EstValide(IDemande demande)
        {
            if (demande.Utilisateur.EstAgence())
            {
                return ReferentielRepository.EcoTaxes.GetAllActive().Any(e => e.EstSuperMalus() && e.Montant == demande.Bien.MontantSuperMalus);
            }
            else
            {
                // For example, an eco-tax of 1000 whose period ended yesterday satisfies an agency
                // user but not other users.
                return ReferentielRepository.EcoTaxes.GetAllActive().Any(e => e.EstSuperMalus() && e.PeriodeValidite.IsInRange(ApplicationDateTime.Now) && e.Montant == demande.Bien.MontantSuperMalus);
            }
        }
    }
}
