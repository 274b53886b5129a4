/*
 * Checks that a good's age at the end of the contract does not go over the AgeFinContrat of the
 * limit conditions chosen for the request. The class is registered as an IRegleMetier and built on
 * LimiteVerificationBase, which hands each override the applicable limit and the TTC flag. The
 * base first tests that a limit exists and then asks EstApplicable. EstValide makes the
 * comparison, and GetFormatArgs returns the limit itself.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Service = typeof(IRegleMetier))]
    public class AgeBienFinContratInferieurOuEgalAAgeFinContratLimite : LimiteVerificationBase
    {
        /// <summary>
        /// Passes the selector for TEL_011, so this rule reports the repository's Erreurs.TEL_011
        /// entry.
        /// </summary>
        public AgeBienFinContratInferieurOuEgalAAgeFinContratLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
            : base(referentielRepository, r => r.Erreurs.TEL_011, arrondisseur, taxeCalculateur, tauxCalculateur)
        {
        }

        protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            // The rule applies only when the limit sets an AgeFinContrat; the TTC flag plays no
            // part.
            return limiteUtilisee.AgeFinContrat.HasValue;
        }

        protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            int ageDuBien = demande.Bien.AgeBien;

            // The duration is added only when it is positive, so a zero or negative DureeContext
            // leaves the current age. Example: age 4 plus duration 5 gives 9, which is valid
            // against a limit of 10 and fails against a limit of 8.
            if (demande.MetaDonneesPolitiquePrix.DureeContext > 0)
                ageDuBien += demande.MetaDonneesPolitiquePrix.DureeContext;

            return ageDuBien <= (limiteUtilisee.AgeFinContrat ?? 0);
        }

        protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            return new object[] { limiteUtilisee.AgeFinContrat ?? 0 };
        }
    }
}
