/*
 * Checks that the financing duration held in the request's price-policy metadata reaches the
 * DureeMini of the applicable limit conditions. A failure is reported under TEL_013, and the
 * minimum is returned as the format argument.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Service = typeof(IRegleMetier))]
    public class DureeFinancementSuperieurOuEgalADureeMiniLimite : LimiteVerificationBase
    {
        public DureeFinancementSuperieurOuEgalADureeMiniLimite(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur, TauxCalculateur tauxCalculateur)
            : base(referentielRepository, r => r.Erreurs.TEL_013, arrondisseur, taxeCalculateur, tauxCalculateur)
        {
        }

        protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            // Both parts must hold. A limit without DureeMini makes the rule not apply, and so
            // does a DureeContext of zero or less.
            return limiteUtilisee.DureeMini.HasValue && demande.MetaDonneesPolitiquePrix.DureeContext > 0;
        }

        protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            // Equality passes: a duration of 36 with DureeMini 36 is valid, while 35 is not.
            return demande.MetaDonneesPolitiquePrix.DureeContext >= (limiteUtilisee.DureeMini ?? 0);
        }

        protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
        {
            // Returns the minimum itself, not the shortfall, as the single format argument.
            return new object[] { limiteUtilisee.DureeMini ?? 0 };
        }
    }
}
