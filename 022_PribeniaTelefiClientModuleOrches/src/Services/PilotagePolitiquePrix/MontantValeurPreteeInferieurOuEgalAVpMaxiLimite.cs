/*
 * Checks that the TTC lent amount of a request does not exceed the VpMaxi ceiling of the limit
 * conditions that LimiteVerificationBase hands to each override, along with the TTC-context flag.
 * The rule applies only when both the TTC purchase price and VpMaxi are set. On failure, the
 * TEL_025 message is formatted with that ceiling, or 0 when it is missing.
 */
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	/// <summary>
	/// Vérifie que le montant VP est inférieur ou égal au VP maxi des limites
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.FirstInterface, typeof(IRegleMetier))]
	public class MontantValeurPreteeInferieurOuEgalAVpMaxiLimite : LimiteVerificationBase
	{
		public MontantValeurPreteeInferieurOuEgalAVpMaxiLimite(IReferentielRepository referentielRepository,
			Arrondisseur arrondisseur, TaxeCalculateur taxeCalculateur,
			TauxCalculateur tauxCalculateur)
			: base(referentielRepository, rep => rep.Erreurs.TEL_025, arrondisseur, taxeCalculateur, tauxCalculateur)
		{
		}

		protected override bool EstApplicable(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			return (demande.Bien.MontantPrixAchatTTC != null && limiteUtilisee.VpMaxi != null);
		}

		protected override bool EstValide(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			// Equality passes: with VpMaxi 20000, a lent amount of 20000 or 19999.50 is valid,
			// while 20000.01 fails.
			return (demande.Tarif.MontantValeurPreteeTTC <= (limiteUtilisee.VpMaxi ?? 0));
		}

		protected override object[] GetFormatArgs(IDemande demande, LimiteConditions limiteUtilisee, bool estContexteLimiteEnTTC)
		{
			return new object[] { limiteUtilisee.VpMaxi ?? 0 };
		}
	}
}
