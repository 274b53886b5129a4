/*
 * Shared checks for address, birthplace and SIREN fields, called by screen validators; each method
 * logs one error and returns false at the first rule broken. The address and birthplace checks
 * read the connected mode from the global context on each call and store it in EstConnecte. In
 * offline mode a French address or birthplace needs no postcode or town. French and foreign
 * locations follow different rules, chosen through ReferentielRepository.Pays.EstFrance.
 */
using System;
using System.Globalization;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Object = System.Object;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton)]
	public class TiersValidateurCommun
	{
		private readonly IReferentielRepository ReferentielRepository;
		private readonly ITelefiGlobalContext TelefiGlobalContext;
		private readonly IServiceLoggerMetier ServiceLoggerMetier;
		/// <summary>
		/// Overwritten at the start of each address and birthplace check, so it holds the mode read
		/// by the latest call; the SIREN check does not use it.
		/// </summary>
		private bool EstConnecte;

		public TiersValidateurCommun(ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
		{
			if (telefiGlobalContext == null)
			{
				throw new ArgumentNullException("telefiGlobalContext");
			}

			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}

			if (serviceLoggerMetier == null)
			{
				throw new ArgumentNullException("serviceLoggerMetier");
			}

			TelefiGlobalContext = telefiGlobalContext;
			ReferentielRepository = referentielRepository;
			ServiceLoggerMetier = serviceLoggerMetier;
		}

		/// <summary>
		/// adresse must not be null, since its members are read without a check.
		/// </summary>
		public bool EstAdresseProfessionnelleValide(IAdresse adresse)
		{
			EstConnecte = TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;

			if (ReferentielRepository.Pays.EstFrance(adresse.Pays))
			{
				if (!EstConnecte)
				{
					return true;
				}

				// Connected and in France, a professional address may be left wholly empty, or
				// filled with both a street line and a referenced town. Filling only one of the
				// two fails: with Adresse1 set and Ville null, the method reaches the log below.
				if (string.IsNullOrEmpty(adresse.Adresse1) && adresse.Ville == null)
				{
					return true;
				}

				if (!string.IsNullOrEmpty(adresse.Adresse1) && adresse.Ville != null)
				{
					return true;
				}

				ServiceLoggerMetier.LoggerMontageDossier.Error("Adresse professionnelle invalide");

				return false;
			}

            //Etranger
            if (string.IsNullOrEmpty(adresse.Adresse1) || string.IsNullOrEmpty(adresse.CodePostalSaisi) || string.IsNullOrEmpty(adresse.VilleSaisie))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Adresse professionnelle vide");
                return false;
            }

            return true;
		}

		public bool EstAdresseValide(IAdresse adresse)
		{
			EstConnecte = TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;

			if (string.IsNullOrEmpty(adresse.Adresse1))
			{
				ServiceLoggerMetier.LoggerMontageDossier.Error("Adresse (Adresse1) vide");
				return false;
			}

			if (adresse.Pays == null || !ReferentielRepository.Pays.ContainsCode(adresse.Pays.Code))
			{
				ServiceLoggerMetier.LoggerMontageDossier.Error("Adresse.pays : null ou inconnu");
				return false;
			}

			if (ReferentielRepository.Pays.EstFrance(adresse.Pays))
			{
				if (!EstConnecte)
				{
					return true;
				}

				// In France a referenced Ville alone is enough; without it, both the typed
				// postcode and the typed town must be present. Example: Ville null,
				// CodePostalSaisi set and VilleSaisie empty fails.
				if ((string.IsNullOrEmpty(adresse.CodePostalSaisi) || string.IsNullOrEmpty(adresse.VilleSaisie)) && adresse.Ville == null)
				{
					ServiceLoggerMetier.LoggerMontageDossier.Error("FR - Codepostal OU ville vide");
					return false;
				}
			}
			else //Etranger
			{
				if (string.IsNullOrEmpty(adresse.CodePostalSaisi) || string.IsNullOrEmpty(adresse.VilleSaisie))
				{
					ServiceLoggerMetier.LoggerMontageDossier.Error("ETR - Codepostal OU ville vide");
					return false;
				}
			}

			return true;
		}

        public bool EstLieuNaissanceValide(ILieuNaissance lieuNaissance)
        {
            EstConnecte = TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;

            if (lieuNaissance == null)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Lieu de naissance null");
                return false;
            }

            if (lieuNaissance.Pays == null || !ReferentielRepository.Pays.ContainsCode(lieuNaissance.Pays.Code))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Pays du lieu de naissance = null ou inconnu");
                return false;
            }

            // A foreign birthplace, or any birthplace in offline mode, needs only a known country.
            if (ReferentielRepository.Pays.EstFrance(lieuNaissance.Pays) && EstConnecte)
            {
                //En France..
                if ((string.IsNullOrEmpty(lieuNaissance.CodePostalSaisi) || string.IsNullOrEmpty(lieuNaissance.VilleSaisie)) && lieuNaissance.Ville == null)
                {
                    ServiceLoggerMetier.LoggerMontageDossier.Error("Codepostal OU ville de naissance vide");
                    return false;
                }
            }

            return true;
        }

        public bool EstSirenValide(string sirenCode, string sirenComplement, bool peutSaisirSirenTemporaire, IDemande demande)
        {
            if (string.IsNullOrEmpty(sirenCode))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Code siren : null");
                return false;
            }
            if (sirenCode.Length != 9)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Siren <> 9 caracteres");
                return false;
            }
            // The complement is optional; when given, only its length is checked, and it must be
            // exactly 5.
            if (!string.IsNullOrEmpty(sirenComplement) && sirenComplement.Length != 5)
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Complement Siren : vide ou <> 5 caracteres");
                return false;
            }

            // This fixed code skips the digit checks when temporary entry is allowed or
            // demande.ACanalReezocar() is true; demande is consulted only when
            // peutSaisirSirenTemporaire is false.
            if ((peutSaisirSirenTemporaire || demande.ACanalReezocar()) && sirenCode == "111111111")
            {
                return true;
            }

            int value = 0;
            // Only plain digits are accepted, with no sign or whitespace, so the per-digit parse
            // below cannot throw.
            if (!int.TryParse(sirenCode, NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                ServiceLoggerMetier.LoggerMontageDossier.Error("Siren : non numérique");
                return false;
            }

            int chiffre = 0;
            int somme = 0;

            // Luhn check: digits at odd indexes are doubled, less 9 when above 9, then all digits
            // are summed. Example: 123456782 gives 1+4+3+8+5+3+7+7+2 = 40, a multiple of 10, so it
            // is valid.
            for (int i = 0; i < sirenCode.Length; i++)
            {
                if (i % 2 == 1)
                {
                    chiffre = int.Parse(sirenCode[i].ToString()) * 2;
                    if (chiffre > 9)
                    {
                        chiffre -= 9;
                    }
                }
                else
                {
                    chiffre = int.Parse(sirenCode[i].ToString());
                }

                somme += chiffre;
            }

            if (somme % 10 == 0)
            {
                return true;
            }

            ServiceLoggerMetier.LoggerMontageDossier.Error("Siren : non valide");
            return false;
        }
    }
}
