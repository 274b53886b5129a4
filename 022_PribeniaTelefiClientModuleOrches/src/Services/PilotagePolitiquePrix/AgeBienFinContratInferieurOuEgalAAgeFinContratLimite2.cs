/*
 * Runs the same end-of-contract age check as AgeBienFinContratInferieurOuEgalAAgeFinContratLimite,
 * but reports it under TEL_012 with a different format argument. Instead of the limit,
 * GetFormatArgs returns the gap between the good's current age and AgeFinContrat. Applicability
 * depends only on AgeFinContrat being set, and validity adds a positive DureeContext to the age
 * before comparing.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Service = typeof(IRegleMetier))]
    public class AgeBienFinContratInferieurOuEgalAAgeFinContratLimite2 : LimiteVerificationBase
    {
        /// <summary>
        /// The TEL_012 selector is the only constructor difference from the TEL_011 rule.
        /// </summary>
        public AgeBienFinContratInferieurOuEgalAAgeFinContratLimite2(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
            : base(referentielRepository, r => r.Erreurs.TEL_012, arrondisseur, taxeCalculateur, tauxCalculateur)
        {
        }

        protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            return limiteUtilisee.AgeFinContrat.HasValue;
        }

        protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            int ageDuBien = demande.Bien.AgeBien;

            // A zero or negative duration is ignored. Example: age 6 plus duration 3 gives 9,
            // which is valid for a limit of 9.
            if (demande.MetaDonneesPolitiquePrix.DureeContext > 0)
                ageDuBien += demande.MetaDonneesPolitiquePrix.DureeContext;

            return ageDuBien <= (limiteUtilisee.AgeFinContrat ?? 0);
        }

        protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            // The gap uses the current AgeBien without DureeContext. Math.Abs keeps it
            // non-negative: age 3 with a limit of 10 gives 7, and age 12 with a limit of 10 gives
            // 2.
            int ageDuBien = Math.Abs(demande.Bien.AgeBien - (limiteUtilisee.AgeFinContrat ?? 0));
            return new object[] { ageDuBien };
        }
    }
}
