using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
	/// <summary>
	/// A quote qualifies for client notification e-mails only if, across all its holders, at least
	/// one valid address and one mobile number exist.
	/// </summary>
	public static class DematClientEligibilite
	{
		/// <summary>
		/// Vérifier l'éligibilité de la tarification aux mails de notification client.
		/// </summary>
		public static bool EstEligible(Tarif tarif)
		{
			// A missing contract holder leaves its mail and phone null. A null tarif throws here.
			TiersBase tiers = tarif.Contractant?.Tiers;
			bool tarifContractantEstDefini = tiers != null;
			bool contractantEstEntreprise = tiers is TiersEntreprise;
			string contractantMail = tarifContractantEstDefini ? tiers.AdresseEmail : null;
			string contractantTel = tarifContractantEstDefini ? tiers.NumTelephonePortable : null;
			bool aCoContractant = tarif.CoContractant != null;
			string coContractantMail = aCoContractant ? tarif.CoContractant.Tiers?.AdresseEmail : string.Empty;
			string coContractantTel = aCoContractant ? tarif.CoContractant.Tiers?.NumTelephonePortable : string.Empty;
			bool dirigeantAssure = false;
			bool dirigeantCaution = false;
			string dirigeantMail = null;
			string dirigeantTel = null;
			// Manager details are considered only for a company holder, and only when the manager
			// is the insured person or the guarantor.
			if (contractantEstEntreprise)
			{
				// Assuré est dirigeant ?
				TiersTarification assure = tarif.PersonnePhysiqueAssuree;
				TiersTarification caution = tarif.Caution;
				bool existeAssure = assure != null;
				bool existeCaution = caution != null;
				// The insured person takes precedence. If they are the manager, the guarantor is
				// never examined, even when the insured has no Tiers.
				if (existeAssure && assure.EstTypeRelationTiersDirigeant())
				{
					dirigeantAssure = true;
					if (assure.Tiers != null)
					{
						dirigeantMail = assure.Tiers.AdresseEmail;
						dirigeantTel = assure.Tiers.NumTelephonePortable;
					}
				}
				// Caution est dirigeante ?
				else if (existeCaution && caution.EstTypeRelationTiersDirigeant())
				{
					dirigeantCaution = true;
					if (caution.Tiers != null)
					{
						dirigeantMail = caution.Tiers.AdresseEmail;
						dirigeantTel = caution.Tiers.NumTelephonePortable;
					}
				}
			}
			return EstEligible(contractantMail, contractantTel, aCoContractant, coContractantMail, coContractantTel, contractantEstEntreprise, dirigeantAssure, dirigeantCaution, dirigeantMail, dirigeantTel);
		}

		/// <summary>
		/// The address and the phone may come from different people. For example, a valid holder
		/// address plus a co-holder mobile is eligible. Phones are checked for presence only, not
		/// format.
		/// </summary>
		public static bool EstEligible(string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel, bool estEntreprise, bool dirigeantAssure, bool dirigeantCaution, string dirigeantMail, string dirigeantTel)
		{
			bool adresseMailFournie = false;
			bool numeroTelFourni = false;

			// Prendre en compte l'adresse mail s'il elle a été renseignée...
			if (!string.IsNullOrEmpty(contractantMail) && Email.EstValideAdresseMail(contractantMail))
			{
				adresseMailFournie = true;
			}

			// Prendre en compte le numéro de téléphone s'il elle a été renseigné...
			if (!string.IsNullOrEmpty(contractantTel))
			{
				numeroTelFourni = true;
			}

			// Prendre en compte l'adresse mail du co-contractant (le cas échéant)...
			if (aCoContractant)
			{
				if (!string.IsNullOrEmpty(coContractantMail) && Email.EstValideAdresseMail(coContractantMail))
				{
					adresseMailFournie = true;
				}
				if (!string.IsNullOrEmpty(coContractantTel))
				{
					numeroTelFourni = true;
				}
			}

			// Prendre en compte les coordonnées du dirigeant (le cas échéant, s'il est assuré ou caution)...
			if (estEntreprise && (dirigeantAssure || dirigeantCaution))
			{
				if (!string.IsNullOrEmpty(dirigeantMail) && Email.EstValideAdresseMail(dirigeantMail))
				{
					adresseMailFournie = true;
				}
				if (!string.IsNullOrEmpty(dirigeantTel))
				{
					numeroTelFourni = true;
				}
			}

			// Une adresse mail et un numéro de téléphone doivent avoir été fournis pour qu'une tarification soit éligible aux notifications mails...
			return adresseMailFournie && numeroTelFourni;
		}

	}
}
