using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
	/// <summary>
	/// Rŗgle mťtier du montant d'option achat inferieur au maximum
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.CompanyRuleMetier, typeof(IRegleMetier))]
	public class TarifMontantOptionAchatInferieurAuMaximum : RegleMetierBase
	{
		/// <summary>
		/// Constructeur d'initialisation
		/// </summary>
		/// <param name="referentielRepository">ReferentielRepository</param>
		public TarifMontantOptionAchatInferieurAuMaximum(IReferentielRepository referentielRepository) : base(referentielRepository, r => r.Erreurs.TEL_005)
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
				// A non-editable amount is never checked against the maximum.
				return false;
			}

			// la rŤgle est appliquee si le montant maximum du montant d'option d'achat est renseignť ainsi que le montant de l'option d'achat
			if(!demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMaximum.HasValue)
			{
				// Without a maximum the check is skipped rather than failing.
				return false;
			}

			// A null amount is not reported here; this rule only compares two known values.
			if(!demande.Tarif.MontantOptionAchatTTC.HasValue)
			{
				return false;
			}

			// Limited to the two classic purchase-option financing types; other types never raise
			// this error.
			return ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassique(demande.Tarif.TypeFinancement) || ReferentielRepository.TypesFinancement.EstLocationOptionAchatClassiqueTousLoyersIdentiques(demande.Tarif.TypeFinancement);
		}

		/// <summary>
		/// Avec en pamaŤtre une demande retourne true si la demandes est valide
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>True si la demande est valide</returns>
		protected override bool EstValide(IDemande demande)
		{
			// retourne true si le montant d'option d'achat est inferieur au maximum
			return demande.Tarif.MontantOptionAchatTTC < demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMaximum;
		}

		/// <summary>
		/// Retourne les arguments de format
		/// </summary>
		/// <param name="demande">Demande</param>
		/// <returns>Tableau d'objet</returns>
		protected override object[] GetFormatArgs(IDemande demande)
		{
			// The maximum comes first and the amount second, which must match the placeholder
			// order of the error message.
			return new object[] { demande.MetaDonneesMontantOptionAchat.MontantOptionAchatTTCMaximum, demande.Tarif.MontantOptionAchatTTC };
		}
	}
}
