/*
 * Gives tiers rules a SIREN check based on length, digits and a Luhn checksum, and accepts empty
 * values.
 */
using System.Globalization;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Règle métier pour vérifier qu'un SIREN est valide
    /// </summary>

    public abstract class SirenValiditeRegleMetierBase : RegleMetierTiersBase
    {
        protected SirenValiditeRegleMetierBase(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }

        protected bool SirenEstValide(string siren, IDemande demande)
        {
            // The nine-ones value is accepted only when ACanalReezocar holds, and this comparison
            // also copes with a null siren.
            if (siren == "111111111" && demande.ACanalReezocar())
                return true;

            if (string.IsNullOrEmpty(siren))
                return true;

            if (siren.Length != 9)
                return false;

            int sirenInt = 0;
            // NumberStyles.None rejects signs, spaces and separators, and nine digits always fit
            // in an int.
            if (!int.TryParse(siren, NumberStyles.None, CultureInfo.InvariantCulture, out sirenInt))
                return false;

            int multiple = 0, somme = 0;

            for (int i = 0; i < siren.Length; i++)
            {
                // Digits at odd positions are doubled and reduced by 9 when above 9, so 8 gives 16
                // and then 7.
                if (i % 2 == 1)
                {
                    multiple = int.Parse(siren[i].ToString()) * 2;

                    if (multiple > 9)
                        multiple = multiple - 9;
                }
                else
                    multiple = int.Parse(siren[i].ToString());

                somme += multiple;
            }

            // For example, 732829320: the odd positions 3, 8, 9, 2 give 6, 7, 9, 4, and the even
            // positions 7, 2, 2, 3, 0 sum to 14. The total is 40, so the value is valid.
            if (somme % 10 == 0)
                return true;
            else
                return false;
        }
    }
}
