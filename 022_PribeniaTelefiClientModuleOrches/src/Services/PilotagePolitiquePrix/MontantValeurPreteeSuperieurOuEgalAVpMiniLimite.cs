/*
 * Verifies that the TTC lent amount reaches at least the VpMini floor of the limit in use, and
 * reports TEL_024 with that floor. It mirrors the VpMaxi check and applies only when the TTC
 * purchase price and VpMini are both present.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class MontantValeurPreteeSuperieurOuEgalAVpMiniLimite : LimiteVerificationBase
	{
		public MontantValeurPreteeSuperieurOuEgalAVpMiniLimite(IReferentielRepository referentielRepository,
			Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur,
			TauxCalculateur tauxCalculateur)
			: base(referentielRepository, rep => rep.Erreurs.TEL_024, arrondisseur, taxeCalculateur, tauxCalculateur)
		{
		}

		protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			return (demande.Bien.MontantPrixAchatTTC != null && limiteUtilisee.VpMini != null);
		}

		protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			// Equality passes: with VpMini 5000, a lent amount of 5000 is valid and 4999.99 fails.
			// The ?? 0 fallback only matters when VpMini is null, which EstApplicable reports as
			// not applicable.
			return (demande.Tarif.MontantValeurPreteeTTC >= (limiteUtilisee.VpMini ?? 0));
		}

		protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			return new object[] { limiteUtilisee.VpMini ?? 0 };
		}
	}
}
