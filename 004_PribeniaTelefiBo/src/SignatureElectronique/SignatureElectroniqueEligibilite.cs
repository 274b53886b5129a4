using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    public static class SignatureElectroniqueEligibilite
    {
        /// <summary>
        /// A missing contractant gives a null mail, so the contractant is rejected rather than
        /// throwing; so is a co-contractant whose Tiers is null.
        /// </summary>
        public static bool EstEligible(Tarif tarif)
        {
            var contractant = tarif.Contractant?.Tiers;
            var contractantExists = contractant != null;
            var contractantMail = contractant?.AdresseEmail;
            var contractantTel = contractantExists ? contractant.NumTelephonePortable : null;

            var aCoContractant = tarif.CoContractant != null;
            var coContractantMail = aCoContractant ? tarif.CoContractant.Tiers?.AdresseEmail : string.Empty;
            var coContractantTel = aCoContractant ? tarif.CoContractant.Tiers?.NumTelephonePortable : string.Empty;

            var aCaution = tarif.Caution != null;

            // False when there is no contractant, because "is" on null yields false.
            var estContractantEntreprise = contractant is TiersEntreprise;

            var aPersonnePhysiqueAssuree = tarif.PersonnePhysiqueAssuree != null;

            return EstEligible(contractantMail, contractantTel, aCoContractant, coContractantMail, coContractantTel, aCaution, estContractantEntreprise, aPersonnePhysiqueAssuree);
        }

        /// <summary>
        /// Checks run in order and the first failure returns false. The surety and insured-person
        /// flags are accepted but never read here.
        /// </summary>
        public static bool EstEligible(string contractantMail, string contractantTel, bool aCoContractant, string coContractantMail, string coContractantTel, bool aCaution, bool estContractantEntreprise, bool aPersonnePhysiqueAssuree)
        {
            // Test des Mails contractant présence et validité
            if (string.IsNullOrEmpty(contractantMail) || !Email.EstValideAdresseMail(contractantMail))
            {
                return false;
            }

            // Test des téléphones contractant présence
            if (string.IsNullOrEmpty(contractantTel))
            {
                return false;
            }

            // Vérification du CoEmprunteur
            if (aCoContractant)
            {
                // Test des Mails co-contractant présence et validité
                if (string.IsNullOrEmpty(coContractantMail) || !Email.EstValideAdresseMail(coContractantMail))
                {
                    return false;
                }

                // Test des téléphones co-contractant présence
                if (string.IsNullOrEmpty(coContractantTel))
                {
                    return false;
                }

                // For a company contractant, the co-contractant only needs a valid mail and a
                // phone; the two phones may be the same.
                if (estContractantEntreprise)
                    return true;

                // Vérification de l'unicité des téléphones
                if (coContractantTel.Equals(contractantTel))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
