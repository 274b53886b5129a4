/*
 * Recomputes the RIB check key from the bank code, branch code and account number, and compares it
 * with the entered key, reporting TEL_031 whatever the role. EstApplicable screens out every case
 * the arithmetic can't handle: StopRIB set to "OUI", roles other than the contracting or paying
 * party, a missing bank or branch code, an account number that isn't 11 characters long, or a key
 * that isn't 2 characters long. EstValide maps account letters to digits and parses each part as
 * an integer. Any parse or cast failure returns false instead of throwing.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Resources.LocalResources.ReglesMetiersResources;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Explicit, typeof(IRegleMetier))]
    public class TiersCoordonneesBancairesCleRIBValiditeRegleMetier : RegleMetierTiersBase
    {
        /// <summary>
        /// Each digit replaces the letter at the same index in LETTRES. For example, index 0 maps A
        /// to 1 and index 9 maps J to 1.
        /// </summary>
        private const string CORRESP = "12345678912345678923456789";
        private const string LETTRES = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Built once per instance from the two constants, and indexed in parallel in EstValide.
        /// </summary>
        private readonly char[] Corresp;
        private readonly char[] Lettres;

        public TiersCoordonneesBancairesCleRIBValiditeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
            Corresp = CORRESP.ToCharArray();
            Lettres = LETTRES.ToCharArray();
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get { return r => r.Erreurs.TEL_031; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get { return r => r.Erreurs.TEL_031; }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get { return r => r.Erreurs.TEL_031; }
        }

        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            if (ReferentielRepository.ParametreContainer.StopRIB.Value != "OUI")
            {
                // Only the contracting party, or the party equal to the tariff's TiersPayeur, has
                // its key verified.
                if (!ReferentielRepository.RolesTiers.EstContractant(roleTiers) && !roleTiers.Equals(demande.Tarif.TiersPayeur))
                {
                    return false;
                }

                if (tiers.CoordonneesBancaires.CodeBanque == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(tiers.CoordonneesBancaires.CodeGuichet))
                {
                    return false;
                }

                // The exact length of 11 keeps the Substring(0, 6) and Substring(6, 5) calls in
                // EstValide within the string.
                if (string.IsNullOrEmpty(tiers.CoordonneesBancaires.NumeroCompte) || tiers.CoordonneesBancaires.NumeroCompte.Length != 11)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(tiers.CoordonneesBancaires.CleRIB) || tiers.CoordonneesBancaires.CleRIB.Length != 2)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // ToUpper makes lowercase letters get mapped too. For example, "ab" becomes "AB" and
            // then "12" after the loop.
            var compte = tiers.CoordonneesBancaires.NumeroCompte.ToUpper();
            for (var j = 0; j < Lettres.Length; j++)
            {
                compte = compte.Replace(Lettres[j], Corresp[j]);
            }
            // The 11-character account is split into 6 + 5 digits because the whole 11-digit
            // number would not fit in an int.
            int debutCompte;
            if (!(int.TryParse(compte.Substring(0, 6), out debutCompte)))
            {
                return false;
            }

            int finCompte;
            if (!(int.TryParse(compte.Substring(6, 5), out finCompte)))
            {
                return false;
            }


            int RIBBanque;
            // The bank code, branch code and key each go through TryCast. A value that won't
            // convert makes the rule fail rather than throw.
            if (!(tiers.CoordonneesBancaires.CodeBanque.Value.TryCast(out RIBBanque)))
            {
                return false;
            }
            int RIBGuichet;
            if (!(tiers.CoordonneesBancaires.CodeGuichet.TryCast(out RIBGuichet)))
            {
                return false;
            }

            int cleRIB;
            if (!(tiers.CoordonneesBancaires.CleRIB.TryCast(out cleRIB)))
            {
                return false;
            }

            // This is the usual RIB key formula, 97 - ((89 × bank + 15 × branch + 3 × account) mod
            // 97), with the account written as debutCompte × 100000 + finCompte. Since 300000 mod
            // 97 is 76, 3 × debutCompte × 100000 becomes 76 × debutCompte.
            var cleRecalculee = 97 - ((89 * RIBBanque + 15 * RIBGuichet +
                                       76 * debutCompte + 3 * finCompte) % 97);

            // The key matches only if the parsed entered key equals the recomputed value exactly.
            // An entered "07" parses to 7, so it matches a computed 7.
            if (cleRecalculee != cleRIB)
            {
                return false;
            }

            return true;
        }

        protected override object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // Gives the same client-or-payer argument as the format rule, taken from the party's
            // own RoleTiers.
            return new object[]
                   {
                       ReferentielRepository.RolesTiers.EstContractant(tiers.RoleTiers) ? ReglesMetierResources.Client : ReglesMetierResources.Payeur
                   };
        }
    }
}
