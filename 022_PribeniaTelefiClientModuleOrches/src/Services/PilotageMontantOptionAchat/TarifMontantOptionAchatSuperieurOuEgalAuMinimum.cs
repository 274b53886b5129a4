using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
	/// <summary>
	/// Rŗgle mťtier du montant d'option achat superieur ou egal au minimum
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.CompanyRuleMetier, typeof(IRegleMetier))]
	public class TarifMontantOptionAchatSuperieurOuEgalAuMinimum : RegleMetierBase
	{
		/// <summary>
		/// Constructeur d'initialisation
		/// </summary>
		/// <param name="referentielRepository">ReferentielRepository</param>
		public TarifMontantOptionAchatSuperieurOuEgalAuMinimum(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_004)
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
				// A non-editable amount is never checked against the minimum, unlike the maximum
				// rule; no financing type filter applies.
				return false;
			}

			// la rŤgle est appliquee si le montant minimum du montant d'option d'achat est renseignť ainsi que le montant de l'option d'achat
			if(!demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum.HasValue)
			{
				// Without a minimum the check is skipped rather than failing.
				return false;
			}

			// Both values are known past this point, so the comparison in EstValide never involves
			// null.
			return demande.Tarif.MontantOptionAchatTTC.HasValue;
		}

		/// <summary>
		/// Avec en pamaŤtre une demande retourne true si la demandes est valide
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>True si la demande est valide</returns>
		protected override bool EstValide(IDemande demande)
		{
			// retourne true si le montant d'option d'achat est superieur ou egal au minimum
			return demande.Tarif.MontantOptionAchatTTC >= demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum;
		}

		/// <summary>
		/// Retourne les arguments de format
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>Tableau d'objet</returns>
		protected override object[] GetFormatArgs(IDemande demande)
		{
			// The minimum comes first and the amount second, which must match the placeholder
			// order of the error message.
			return new object[] { demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMinimum, demande.Tarif.MontantOptionAchatTTC };
		}
	}
}
