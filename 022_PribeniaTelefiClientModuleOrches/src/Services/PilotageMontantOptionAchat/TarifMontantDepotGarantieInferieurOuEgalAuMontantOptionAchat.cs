using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
	/// <summary>
	/// Rŗgle mťtier du montant depot garantie inferieur ou egal au montant d'option achat
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.CompanyRuleMetier, typeof(IRegleMetier))]
	public class TarifMontantDepotGarantieInferieurOuEgalAuMontantOptionAchat : RegleMetierBase
	{
		/// <summary>
		/// Constructeur d'initialisation
		/// </summary>
		/// <param name="referentielRepository">ReferentielRepository</param>
		public TarifMontantDepotGarantieInferieurOuEgalAuMontantOptionAchat(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_006)
		{
		}

		/// <summary>
		/// Change la valeur true si applicable
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>True si applicable</returns>
		protected override bool EstApplicable(IDemande demande)
		{
			// Si le montant d'option d'achat n'est pas modifiable, la regle ne peut pas etre appliquee
			if(!demande.MetaDonneesMontantOptionAchat.EstMontantOptionAchatModifiable)
			{
				// A non-editable amount skips this check even when a deposit is entered.
				return false;
			}

			// si le montant de dťpŰt de garantie est renseignť  et que le montant de l'option d'achat est renseignť, alors la rŤgle est applicable
			if(!demande.Tarif.MontantDepotDeGarantie.HasValue)
			{
				// A null deposit skips the check, while a deposit of 0 is checked and passes for
				// any non-negative amount.
				return false;
			}

			// Both values are known past this point, so the comparison never involves null.
			return demande.Tarif.MontantOptionAchatTTC.HasValue;
		}

		/// <summary>
		/// Avec en pamaŤtre une demande retourne true si la demandes est valide
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>True si la demande est valide</returns>
		protected override bool EstValide(IDemande demande)
		{
			// retourne true si le montant du depot de garantie est inferieur ou egal au montant d'option d'achat
			return demande.Tarif.MontantDepotDeGarantie <= demande.Tarif.MontantOptionAchatTTC;
		}

		/// <summary>
		/// Retourne les arguments de format
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>Tableau d'objet</returns>
		protected override object[] GetFormatArgs(IDemande demande)
		{
			// The amount comes first and the deposit second, the reverse of the bound rules, which
			// must match the error message placeholders.
			return new object[] { demande.Tarif.MontantOptionAchatTTC, demande.Tarif.MontantDepotDeGarantie };
		}
	}
}
