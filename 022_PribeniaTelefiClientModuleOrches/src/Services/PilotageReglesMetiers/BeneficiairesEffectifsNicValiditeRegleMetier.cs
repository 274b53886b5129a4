/*
 * Flags a contractant that is a private company when its effective beneficiary is a legal entity
 * whose NIC complement is filled in but is not exactly five characters long. EstApplicable picks
 * the case from the role, the tiers sub-type and the demande's beneficiary block. EstValide then
 * reads the same ComplementSiret with no null checks, so it relies on running only after
 * EstApplicable returned true. All three role error selectors return TEL_064, so the message is
 * the same for every role.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Vérification du code NIC des bénéficiaires effectifs lorsque le contractant est une entreprise privé
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Default,
        ComponentServiceType.FirstImplementedInterface,
        typeof(IRegleMetier)
        )]
    public class BeneficiairesEffectifsNicValiditeRegleMetier : RegleMetierTiersBase
    {
        #region Constructeurs
        public BeneficiairesEffectifsNicValiditeRegleMetier(IReferentielRepository referentielRepository) : base(referentielRepository)
        {
        }
        #endregion

        #region Propriétés

        protected override Func<IReferentielRepository, IErreur> ErreurCaution => r => r.Erreurs.TEL_064;

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant => r => r.Erreurs.TEL_064;

        protected override Func<IReferentielRepository, IErreur> ErreurContractant => r => r.Erreurs.TEL_064;

        #endregion


        #region Méthodes protégées
        protected override bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            bool applicable = false;

            bool contractant = ReferentielRepository.RolesTiers.EstContractant(roleTiers);
            // The private-company test uses the tiers sub-type code, not the tiers type code.
            bool entreprisePrivee = ReferentielRepository.SousTypesTiers.EstEntreprisePrivee(tiers.TypeContractant.CodeTypeSousTiers);

            if (contractant && entreprisePrivee)
            {
                // The null-conditional turns a missing beneficiary block into false. The
                // short-circuit means ComplementSiret is read only for the legal-entity type. A
                // null or empty complement also leaves the rule not applicable.
                applicable = demande.Contractant.BeneficiairesEffectifs?.Type == TypeBeneficiairesEffectifs.PersonneMorale
                 && !string.IsNullOrEmpty(demande.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.ComplementSiret)
                 ;


            }

            return applicable;
        }

        protected override bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {

            string nic = demande.Contractant.BeneficiairesEffectifs.BeneficiaireEffectifPersonneMorale.ComplementSiret;

            // Only the length counts: "00012" passes, while "0012" and "000123" fail.
            return nic.Length == 5; ;
        }
        #endregion
    }
}
