/*
 * Checks the SIREN of a legal-entity effective beneficiary declared for a contractant whose tiers
 * type is an enterprise, and reports TEL_039 whatever the role. EstApplicable requires a non-empty
 * Siren, so EstValide can read it without null checks. One special value can be accepted for some
 * users or channels. Every other value goes to SirenEstValide from SirenValiditeRegleMetierBase,
 * which also receives the demande.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Vérification du SIREN pour les bénéficiaires effectif
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Default,
        ComponentServiceType.FirstImplementedInterface,
        typeof(IRegleMetier)
        )]
    public class BeneficiairesEffectifsSirenValiditeRegleMetier : SirenValiditeRegleMetierBase
    {
        #region Constructeurs
        public BeneficiairesEffectifsSirenValiditeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }
        #endregion

        #region Propriétés

        protected override Func<IReferentielRepository, IErreur> ErreurCaution => r => r.Erreurs.TEL_039;

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant => r => r.Erreurs.TEL_039;

        protected override Func<IReferentielRepository, IErreur> ErreurContractant => r => r.Erreurs.TEL_039;

        #endregion


        #region Méthodes protégées
        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            bool applicable = false;

            bool contractant = ReferentielRepository.RolesTiers.EstContractant(roleTiers);
            // Unlike the NIC rule, this tests the tiers type code with EstEntreprise rather than
            // the sub-type code.
            bool entrepriseTypeTiers = ReferentielRepository.TypesTiers.EstEntreprise(tiers.TypeContractant.CodeTypeTiers);

            if (contractant && entrepriseTypeTiers)
            {
                // Like the NIC rule, a missing BeneficiairesEffectifs block makes the rule not applicable.
                applicable = demande.Contractant.BeneficiairesEffectifs != null
                 && demande.Contractant.BeneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonneMorale
                 && !string.IsNullOrEmpty(demande.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.Siren);


            }

            return applicable;
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {

            // Read without null checks, because EstApplicable already ensured that the block is
            // present and that Siren is non-empty.
            string siren =  demande.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.Siren;

            //Tester l'utilisateur
            if (siren == "111111111")
            {
                // The nine-ones value is accepted outright when PeutSaisirSirenTemporaire holds
                // for the user or the demande passes ACanalReezocar. Otherwise it falls through to
                // the base check below, like any other value.
                Utilisateur utilisateur = demande.Utilisateur;

                if (utilisateur.PeutSaisirSirenTemporaire() || demande.ACanalReezocar())
                {
                    return true;
                }
            }

            return SirenEstValide(siren, demande);
        }
        #endregion
    }
}
