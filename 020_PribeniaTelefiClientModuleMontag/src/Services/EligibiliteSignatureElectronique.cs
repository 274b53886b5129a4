/*
 * Decides whether a demande qualifies for electronic signature (EstEligible) or is only compatible
 * with it (EstCompatible). Both depend on the boolean parameter ActiveSEPourPPASEtCaution, read
 * through the injected IReferentielRepository. Each public method first flattens the demande into
 * a tuple with a Construire… helper, then passes the tuple fields to a static Appliquer… method
 * that returns false at the first rule that fails. When the parameter is on, eligibility checks
 * only contact data and compatibility is always true. When it is off, an active caution also
 * blocks, and so does a company contractant with a selected prestation.
 */
using System;
using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
	/// <summary>
	/// Registered as transient, so each resolution gets a new instance; the only state is the
	/// repository.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interface)]
	public class EligibiliteSignatureElectronique : IEligibiliteSignatureElectronique
	{
		private readonly IReferentielRepository ReferentielRepository;

		public EligibiliteSignatureElectronique(IReferentielRepository referentielRepository)
		{
			ReferentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
		}

		/// <summary>
		/// Est éligible à la signature électronique si :
		/// - il existe une adresse mail pour le contractant et est valide 
		/// - il existe un téléphone portable pour le contractant
		/// - il existe une adresse mail pour le coContractant et est valide si ce dernier est actif
		/// - il existe un téléphone portable pour le coContractant si ce dernier est actif
		/// - pas de caution active
		/// - pas d'assureur dont la SE est interdite pour la demande (contractant personne physique, conducteur ou assuré principal personne morale et SE non permise pour l'assureur affecté)
		/// </summary>
		public bool EstEligible(IDemande demande)
		{
			(string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel, bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree) tuple = ConstruireCriteresEligibiliteSE(demande);
			// The tuple is built before this test, so the contractant, caution and prestation
			// metadata are read even when the parameter makes some of them irrelevant.
			if (!ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActiveSEPourPPASEtCaution))
			{
				return AppliquerCriteresEligibiliteSESansCautionPPAS(tuple.contractantMail, tuple.contractantTel, tuple.aCoContractant, tuple.coContractantMail, tuple.coContractantTel, tuple.aCaution, tuple.estContractantEntreprise, tuple.aPersonnePhysiqueAssuree);
			}
			// With the parameter on, the caution and company fields of the tuple are ignored, so
			// an active caution no longer blocks eligibility.
			return AppliquerCriteresEligibiliteSEAvecCautionPPAS(tuple.contractantMail, tuple.contractantTel, tuple.aCoContractant, tuple.coContractantMail, tuple.coContractantTel);
		}

		/// <summary>
		/// Est compatible à la signature électronique si :
		/// - pas de caution active
		/// - pas d'assureur dont la SE est interdite pour la demande (contractant personne physique, conducteur ou assuré principal personne morale et SE non permise pour l'assureur affecté)
		/// </summary>
		public bool EstCompatible(IDemande demande)
		{
			// Returns before the demande is read, so with the parameter on the result is true even
			// for a demande whose caution would otherwise block it.
			if (ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.ActiveSEPourPPASEtCaution))
			{
				return true;
			}
			(bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree) tuple = ConstruireCriteresCompatibiliteSE(demande);
			return AppliquerCriteresCompatibilite(tuple.aCaution, tuple.estContractantEntreprise, tuple.aPersonnePhysiqueAssuree);
		}

		/// <summary>
		/// Checks only contact data and stops at the first failure. The contractant needs a
		/// non-empty mail accepted by Email.EstValideAdresseMail and a non-empty mobile number. An
		/// active coContractant needs the same, plus a mobile that differs from the contractant's.
		/// </summary>
		private static bool AppliquerCriteresEligibiliteSEAvecCautionPPAS(string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel)
		{
			if (string.IsNullOrEmpty(contractantMail) || !Email.EstValideAdresseMail(contractantMail))
			{
				return false;
			}
			if (string.IsNullOrEmpty(contractantTel))
			{
				return false;
			}
			if (aCoContractant)
			{
				if (string.IsNullOrEmpty(coContractantMail) || !Email.EstValideAdresseMail(coContractantMail))
				{
					return false;
				}
				if (string.IsNullOrEmpty(coContractantTel))
				{
					return false;
				}
				// string.Equals is an exact ordinal comparison: "0601020304" on both sides fails,
				// but "06 01 02 03 04" against "0601020304" passes.
				if (coContractantTel.Equals(contractantTel))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs the same contact checks as AppliquerCriteresEligibiliteSEAvecCautionPPAS, then the
		/// two rules of AppliquerCriteresCompatibilite. Every rule only returns false, so their
		/// order changes which rule stops the check but not the result.
		/// </summary>
		private static bool AppliquerCriteresEligibiliteSESansCautionPPAS(string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel, bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree)
		{
			if (string.IsNullOrEmpty(contractantMail) || !Email.EstValideAdresseMail(contractantMail))
			{
				return false;
			}
			if (string.IsNullOrEmpty(contractantTel))
			{
				return false;
			}
			if (aCoContractant)
			{
				if (string.IsNullOrEmpty(coContractantMail) || !Email.EstValideAdresseMail(coContractantMail))
				{
					return false;
				}
				if (string.IsNullOrEmpty(coContractantTel))
				{
					return false;
				}
				if (coContractantTel.Equals(contractantTel))
				{
					return false;
				}
			}
			if (aCaution)
			{
				return false;
			}
			// A company contractant alone is allowed; it is refused only when a prestation is also
			// selected, e.g. estContractantEntreprise true with aPersonnePhysiqueAssuree true
			// gives false.
			if (estContractantEntreprise && aPersonnePhysiqueAssuree)
			{
				return false;
			}
			return true;
		}

		private static bool AppliquerCriteresCompatibilite(bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree)
		{
			if (aCaution)
			{
				return false;
			}
			if (estContractantEntreprise && aPersonnePhysiqueAssuree)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Contractant, Caution and MetaDonneesPolitiquePrestation are dereferenced without null
		/// checks, so the demande must carry them.
		/// </summary>
		private (bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree) ConstruireCriteresCompatibiliteSE(IDemande demande)
		{
			ITiers contractant = demande.Contractant;
			bool estEntreprise = ReferentielRepository.TypesContractant.EstEntreprise(contractant.TypeContractant);
			bool estActive = demande.Caution.EstActive;
			// True as soon as a prestation is selected for any of contractant, coContractant or
			// caution.
			bool aPersonnePhysiqueAssuree = demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant || demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant || demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution;
			return (aCaution: estActive, estContractantEntreprise: estEntreprise, aPersonnePhysiqueAssuree: aPersonnePhysiqueAssuree);
		}

		private (string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel, bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree) ConstruireCriteresEligibiliteSE(IDemande demande)
		{
			ITiers contractant = demande.Contractant;
			bool estEntreprise = ReferentielRepository.TypesContractant.EstEntreprise(contractant.TypeContractant);
			string contractantMail = contractant.AdresseEmail;
			string contractantTel = contractant.TelPortable;
			// The coContractant's mail and mobile are read only when it is active; otherwise empty
			// strings are passed, and the coContractant checks are skipped because aCoContractant
			// is false.
			bool aCoContractant = demande.CoContractant.EstActive;
			string coContractantMail = (aCoContractant ? demande.CoContractant.AdresseEmail : string.Empty);
			string coContractantTel = (aCoContractant ? demande.CoContractant.TelPortable : string.Empty);
			bool estActive = demande.Caution.EstActive;
			bool aPersonnePhysiqueAssuree = demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant || demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant || demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCaution;
			return (contractantMail: contractantMail, contractantTel: contractantTel, aCoContractant: aCoContractant, coContractantMail: coContractantMail, coContractantTel: coContractantTel, aCaution: estActive, estContractantEntreprise: estEntreprise, aPersonnePhysiqueAssuree: aPersonnePhysiqueAssuree);
		}
	}
}
