/*
 * Permission and account-type checks for an Utilisateur, each returning false, or the default logo
 * code, for a null user. The account type comes from the single-letter CodeTypeCompte, compared
 * ordinally and case-sensitively. The other checks read the user's IsActif_ flags, and some
 * combine a flag with the account type.
 */
using System;

namespace Pribenia.Telefi.Bo.Habilitation
{
    public static class ExtensionsOfUtilisateur
    {
        /// <summary>
        /// A user is bound to one concession exactly when its Concession is set.
        /// </summary>
        public static bool AUneConcessionUniqueDefinie(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.Concession != null;
        }

        public static bool EstAgence(this Utilisateur utilisateur)
        {
            return utilisateur != null && string.Equals(utilisateur.CodeTypeCompte, "A", StringComparison.Ordinal);
        }

        public static bool EstConcession(this Utilisateur utilisateur)
        {
            return utilisateur != null && string.Equals(utilisateur.CodeTypeCompte, "C", StringComparison.Ordinal);
        }

        public static bool EstConcessionMultiSite(this Utilisateur utilisateur)
        {
            return utilisateur != null && string.Equals(utilisateur.CodeTypeCompte, "R", StringComparison.Ordinal);
        }

        /// <summary>
        /// Non-external users and a null user get the fixed code MIREREX; external users get the
        /// value of GetCodeSocieteGestion.
        /// </summary>
        public static string ObtenirLogoCodeParDefaut(this Utilisateur utilisateur)
        {
            if ((utilisateur == null) || !utilisateur.IsExterne)
            {
                return "MIREREX";
            }

            return utilisateur.GetCodeSocieteGestion();
        }


        /// <summary>
        /// Account switching needs the IsActif_ChoisirCompte flag and a server environment of
        /// RECETTE, DYNAMIQUE or INTEGRATION. PRODUCTION, any other value, null, or a different
        /// case such as "recette" all give false.
        /// </summary>
        public static bool PeutChoisirCompte(this Utilisateur utilisateur, string environnementServeur)
        {
            if (utilisateur == null)
            {
                return false;
            }

            if (!utilisateur.IsActif_ChoisirCompte)
            {
                return false;
            }

            if (string.Equals(environnementServeur, "PRODUCTION", StringComparison.Ordinal))
            {
                return false;
            }

            if (string.Equals(environnementServeur, "RECETTE", StringComparison.Ordinal))
            {
                return true;
            }

            if (string.Equals(environnementServeur, "DYNAMIQUE", StringComparison.Ordinal))
            {
                return true;
            }

            if (string.Equals(environnementServeur, "INTEGRATION", StringComparison.Ordinal))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as PeutUtiliserFonctionsExpertes: both depend only on
        /// IsActif_TarificationExpert.
        /// </summary>
        public static bool PeutSaisirSirenTemporaire(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TarificationExpert;
        }

        public static bool PeutUtiliserFonctionsExpertes(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TarificationExpert;
        }

        /// <summary>
        /// Open to accounts for which EstAgence or EstConcessionMultiSite holds (codes A and R);
        /// accounts with code C get PeutUtiliserModeConcession instead.
        /// </summary>
        public static bool PeutUtiliserModeAnonyme(this Utilisateur utilisateur)
        {
            return (EstAgence(utilisateur) || EstConcessionMultiSite(utilisateur));
        }

        public static bool PeutUtiliserModeConcession(this Utilisateur utilisateur)
        {
            return (EstConcession(utilisateur));
        }

        public static bool PeutUtiliserModePourLeCompteDe(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TariferCompteDe;
        }

        /// <summary>
        /// True when the user may price for at least one acquisition channel. The internal or
        /// web-indirect flag alone is enough, while the web-direct flag also needs
        /// IsUtilisateurExterneMultiSite, matching the single-channel checks below.
        /// IsActif_TarificationCanalAcquisitionDerogatoire is not part of this union.
        /// </summary>
        public static bool PeutUtiliserModePourLeCompteDUnCanalAcquisition(this Utilisateur utilisateur)
        {
            if (utilisateur == null)
            {
                return false;
            }

            if (utilisateur.IsActif_TarificationCanalAcquisitionInterne)
            {
                return true;
            }

            if (utilisateur.IsActif_TarificationCanalAcquisitionWebIndirect)
            {
                return true;
            }

            if (utilisateur.IsActif_TarificationCanalAcquisitionWebDirect && utilisateur.IsUtilisateurExterneMultiSite())
            {
                return true;
            }

            return false;
        }

        public static bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TarificationCanalAcquisitionInterne;
        }

        /// <summary>
        /// Web-direct needs both the flag and IsUtilisateurExterneMultiSite; a web-direct flag on
        /// any other user gives false here and in the combined check above.
        /// </summary>
        public static bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect(this Utilisateur utilisateur)
        {
            return utilisateur != null
                && utilisateur.IsActif_TarificationCanalAcquisitionWebDirect
                && utilisateur.IsUtilisateurExterneMultiSite();
        }

        public static bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TarificationCanalAcquisitionWebIndirect;
        }

        public static bool PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire(this Utilisateur utilisateur)
        {
            return utilisateur != null && utilisateur.IsActif_TarificationCanalAcquisitionDerogatoire;
        }
    }
}
