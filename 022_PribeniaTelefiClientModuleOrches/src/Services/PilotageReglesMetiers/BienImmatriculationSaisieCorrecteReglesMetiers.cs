/*
 * Checks the format of an entered registration plate with two rules split by engine size. Plates
 * on goods of 50 cm3 or more, or with unknown or zero displacement, must match either the older
 * digits-letters-code layout or the hyphenated SIV layout, otherwise TEL_079 is raised.
 * Moto-market goods under 50 cm3 must match a compact letters-digits-letter layout, otherwise
 * TEL_080 is raised. The two displacement tests are exact complements, and both rules skip an
 * empty plate. All patterns are anchored and accept only uppercase letters, so spaces or lowercase
 * input fail.
 */
using System.Text.RegularExpressions;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    // Un bien plus de 50cm3 doit avoir une plaque immatriculation ancienne ou SIV
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienImmatriculationSaisieCorrectePlus50cm3RegleMetier : RegleMetierBase
    {
        public BienImmatriculationSaisieCorrectePlus50cm3RegleMetier(IReferentielRepository referentielRepository)
           : base(referentielRepository, r => r.Erreurs.TEL_079)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // A null or zero displacement is treated like a large engine, so a good with no
            // displacement data must still carry an older or SIV plate. This rule does not check
            // the market.
            return !string.IsNullOrEmpty(demande.Bien.Immatriculation) && (demande.Bien.Cylindree == null || demande.Bien.Cylindree == 0 || demande.Bien.Cylindree >= 50);
        }

        protected override bool EstValide(IDemande demande)
        {
            string strImmat = demande.Bien.Immatriculation;
            return EstAnciennePlaque(strImmat) || EstPlaqueSIVPlus50Cm3(strImmat);
        }

        private bool EstAnciennePlaque(string immat)
        {
            // The number is 1 to 4 digits with no leading zero. The letter series has alternatives
            // that handle W separately. The trailing code is 01–19, 21–29, 2A, 2B, 30–89 or 90–95.
            // For example, 1234AB75 matches, but 20 and 96–99 are rejected as trailing codes.
            string patternsAnciennePlaque = "^([1-9][0-9]{0,3})(([A-V][A-Z]{1,2})|([X-Z][A-Z]{1,2})|" +
                "(W([A-V]|[X-Z])[A-Z]?)|(W[A-Z]?([A-V]|[X-Z])))(0[1-9]|1[0-9]|2[1-9]|2[AB]|[3-8][0-9]|9[0-5])$";

            if (!Regex.IsMatch(immat, patternsAnciennePlaque))
            {
                return false;
            }

            return true;
        }

        private bool EstPlaqueSIVPlus50Cm3(string immat)
        {
            // No spaces are allowed around the hyphens. AB-123-CD matches, while AB123CD and
            // ab-123-cd do not.
            string patternsSIVplus50 = "^[A-Z]{2}-[0-9]{3}-[A-Z]{2}$";

            if (!Regex.IsMatch(immat, patternsSIVplus50))
            {
                return false;
            }

            return true;
        }
    }

    // Un bien moins de 50cm3 doit avoir une plaque immatriculation SIV
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IRegleMetier))]
    public class BienImmatriculationSaisieCorrecteMoins50cm3RegleMetier : RegleMetierBase
    {
        public BienImmatriculationSaisieCorrecteMoins50cm3RegleMetier(IReferentielRepository referentielRepository)
           : base(referentielRepository, r => r.Erreurs.TEL_080)
        {
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // Unlike the 50 cm3-and-over rule, this one also requires the moto market. A non-moto
            // good under 50 cm3 is therefore checked by neither rule.
            return !string.IsNullOrEmpty(demande.Bien.Immatriculation) && ReferentielRepository.Marches.EstMoto(demande.Marche)
                && demande.Bien.Cylindree != null && demande.Bien.Cylindree != 0 && demande.Bien.Cylindree < 50;
        }

        protected override bool EstValide(IDemande demande)
        {
            return this.EstPlaqueSIVMoins50Cm3(demande.Bien.Immatriculation);
        }

        private bool EstPlaqueSIVMoins50Cm3(string immat)
        {
            // There are no separators. One or two letters, two or three digits and one final
            // letter are required, so AB12C and A123B match.
            string patternsSIV = "^[A-Z]{1,2}[0-9]{2,3}[A-Z]$";

            if (!Regex.IsMatch(immat, patternsSIV))
            {
                return false;
            }

            return true;
        }
    }
}
